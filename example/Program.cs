/*
 * Builds two editing tools, sets their optional parameters through properties, and passes each to
 * Execute, which prints what the geoprocessor reads through IGPProcess: the tool name and alias
 * joined by an underscore, the toolbox name and directory, and each entry of ParameterInfo with
 * its index.
 */
using System;
using ESRI.ArcGIS.Geoprocessor;

namespace ESRI.ArcGIS.EditingTools.Example
{
    public class Program
    {
        public static void Main()
        {
            Densify densify = new Densify(@"C:\data\city.gdb\streets");
            densify.densification_method = "DISTANCE";
            densify.distance = "10 Meters";
            densify.out_feature_class = @"C:\data\city.gdb\streets_densified";

            TransformFeatures transform = new TransformFeatures(@"C:\data\city.gdb\parcels", @"C:\data\city.gdb\links");
            transform.method = "AFFINE";
            transform.out_link_table = @"C:\data\city.gdb\link_errors";

            Execute(densify);
            Execute(transform);
        }

        // What the geoprocessor reads of a tool before it runs it
        private static void Execute(IGPProcess process)
        {
            Console.WriteLine(process.ToolName + "_" + process.Alias);
            Console.WriteLine("  toolbox: " + process.ToolboxName + " in " + process.ToolboxDirectory);
            // ParameterInfo holds required constructor arguments first and optional properties
            // after, so the printed index is each value's position in the tool's parameter list.
            object[] parameters = process.ParameterInfo;
            for (int i = 0; i < parameters.Length; i++)
                Console.WriteLine("  " + i + ": " + parameters[i]);
        }
    }
}
