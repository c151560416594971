// Stand-in for ArcGIS's ESRI.ArcGIS.Geoprocessor.IGPProcess: the members that the geoprocessor
// reads from a tool and that every tool of this library implements. Not ArcGIS's own code.

namespace ESRI.ArcGIS.Geoprocessor
{
    public interface IGPProcess
    {
        string ToolboxDirectory { get; }
        string ToolboxName { get; }
        string ToolName { get; }
        string Alias { get; }
        object[] ParameterInfo { get; }
    }
}
