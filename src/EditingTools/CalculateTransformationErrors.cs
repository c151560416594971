/*
 * Wraps one geoprocessing tool call as an IGPProcess. Its four parameters live in one object
 * array, shown as typed properties, and ParameterInfo hands out that same array, so property sets
 * appear in it directly. Each constructor resolves the toolbox directory from an optional XML
 * config file next to the executing assembly, or else keeps the default special name.
 */
using System;
using System.Reflection;
using ESRI.ArcGIS.Geoprocessor;
using System.Xml;
using System.IO;

namespace ESRI.ArcGIS.EditingTools
{
public class CalculateTransformationErrors : ESRI.ArcGIS.Geoprocessor.IGPProcess
{

  #region private class members
  private object[] m_gpParameters;
  private string m_ToolboxDirectory;
  #endregion

  #region class constructor
  public CalculateTransformationErrors()
  {
    // Slots 0 to 3 hold input features, output table, method and out_rmse, in the order the
    // properties index them.
    m_gpParameters = new object[4];
    m_ToolboxDirectory = ResolveDirectory();
  }

  public CalculateTransformationErrors(object in_link_features, object out_link_table)
  {
    m_gpParameters = new object[4];
    m_ToolboxDirectory = ResolveDirectory();
    this.in_link_features = in_link_features;
    this.out_link_table = out_link_table;
  }

  #endregion

  #region properties
  public object in_link_features { get { return m_gpParameters[0]; } set { m_gpParameters[0] = value; } }
  public object out_link_table { get { return m_gpParameters[1]; } set { m_gpParameters[1] = value; } }
  public string method { get { return m_gpParameters[2] as string; } set { m_gpParameters[2] = value; } }
  /// <summary>
  /// Unboxes slot 3 directly, so reading it before a double has been stored throws.
  /// </summary>
  public double out_rmse { get { return (double)m_gpParameters[3]; } set { m_gpParameters[3] = value; } }
  public string ToolboxDirectory { get { return m_ToolboxDirectory; } set { m_ToolboxDirectory = value; } }
  #endregion

  #region Tool Members
  public string ToolboxName { get { return "Editing Tools.tbx"; } }
  public string ToolName { get { return "CalculateTransformationErrors"; } }
  public string Alias { get { return "edit"; } }
  #endregion

  #region IGPProcess Members

  public object[] ParameterInfo { get { return m_gpParameters; } }

  private string ResolveDirectory()
  {
    //Default special name for out-of-the-box toolbox
    String toolboxDirectory = @"[SYSTEMTOOLBOXLOCATION]";

    //Location of the config file should be the same as location of the executing assembly
    Assembly executeAssm = System.Reflection.Assembly.GetExecutingAssembly();
    // For an assembly loaded from C:\x\Tools.dll this looks for C:\x\Tools.dll.config.
    string configFileName = executeAssm.Location + ".config";

    FileInfo configFileInfo = new FileInfo(configFileName);
    if (configFileInfo.Exists == true)
    {
      XmlDocument configXmlDoc = new XmlDocument();
      configXmlDoc.Load(configFileName);

      XmlNode configNode = configXmlDoc.SelectSingleNode(@"configuration/toolbox");

      // Without a toolbox element the default is kept; with one, it must carry a directory
      // attribute.
      if (configNode != null)
        toolboxDirectory = configNode.Attributes["directory"].Value;
    }

    return toolboxDirectory;
  }
  #endregion
}
}
