/*
 * Wraps fourteen editing geoprocessing tools as parameter holders that the geoprocessor can
 * consume through the IGPProcess interface. Each class keeps its values in a private object array
 * sized to the tool's parameter count, and each typed property reads and writes one fixed slot of
 * that array. A second constructor fills the parameters that class treats as required, and the
 * rest stay null until set through properties. ToolName tells the classes apart, while all share
 * the toolbox name, the "edit" alias and an identical lookup that reads the toolbox directory from
 * a config file beside the executing assembly. ParameterInfo hands out the live array, so property
 * writes made after it is read still show up in it.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;


namespace ESRI.ArcGIS.EditingTools
{
    /// <summary>
    /// Densify holds six positional slots: input features, method string, distance, maximum
    /// deviation, maximum angle as a double, and the output feature class. The second constructor
    /// fills only slot 0.
    /// </summary>
    public class Densify : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        /// <summary>
        /// Backing store for every parameter property. Slot index equals the position the caller
        /// sees through ParameterInfo, so reordering indexes or changing the length changes what is
        /// handed out. Slots never assigned hold null.
        /// </summary>
        private object[] m_gpParameters;
        /// <summary>
        /// Seeded from ResolveDirectory during construction and replaceable afterwards through
        /// ToolboxDirectory.
        /// </summary>
        private string m_ToolboxDirectory;

        /// <summary>
        /// Leaves all six slots null. Any value the tool needs must be assigned through the
        /// properties before ParameterInfo is consumed.
        /// </summary>
        public Densify()
        {
            // Length 6 covers indexes 0 to 5, the highest used by out_feature_class. A property
            // indexing past the length would throw IndexOutOfRangeException.
            m_gpParameters = new object[6];
            // The config lookup runs on every construction, so each instance rereads the file. An
            // edit to the config affects only instances built afterwards.
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        /// <summary>
        /// Routes the argument through the property rather than the array, so slot 0 gets exactly
        /// what a later in_features assignment would store.
        /// </summary>
        public Densify(System.Object in_features)
        {
            m_gpParameters = new object[6];
            m_ToolboxDirectory = this.ResolveDirectory();

            // Stored as given, with no type or null check. Passing null leaves the slot in the
            // same state as the parameterless constructor.
            this.in_features = in_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.String densification_method
        {
            set { m_gpParameters[1] = value; }
            // Reads with as, so an unset slot yields null instead of throwing. The setter accepts
            // only strings, so a set value comes back unchanged.
            get { return m_gpParameters[1] as string; }
        }
        public System.Object distance
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }
        public System.Object max_deviation
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        /// <summary>
        /// Typed as double, so the setter boxes the value into slot 4. For example, max_angle = 10
        /// stores a boxed 10.0.
        /// </summary>
        public System.Double max_angle
        {
            set { m_gpParameters[4] = value; }
            // The explicit cast unboxes slot 4. While the slot is still null, as after the
            // parameterless constructor, the cast throws NullReferenceException. After any set it
            // returns the stored double, because the setter stores nothing else.
            get { return (double)m_gpParameters[4]; }
        }
        public System.Object out_feature_class
        {
            // Slot 5 is the last index of this array; the output comes after every input.
            set { m_gpParameters[5] = value; }
            get { return m_gpParameters[5]; }
        }

        /// <summary>
        /// The setter overrides the directory found by ResolveDirectory without checking that it
        /// exists. The getter returns whichever value was written last.
        /// </summary>
        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            // The same constant appears in every class in this namespace, so all fourteen tools
            // name one toolbox file.
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            // Identifies the tool inside that toolbox and is the member that differs between these
            // classes.
            get { return "Densify"; }
        }

        public string Alias
        {
            // The same short alias is returned by every class here.
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            // Returns the field itself, not a copy. Writing into the returned array changes what
            // the properties return, and later property sets appear in an array already handed
            // out.
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Returned unchanged when the config file is missing or holds no toolbox element. The
            // code passes this value on without interpreting it.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            // The config path is the executing assembly's full path with ".config" appended, so
            // Tools.dll looks for Tools.dll.config in the same folder.
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            // A missing config file is not an error: parsing is skipped and the default above is
            // kept.
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the config
                // file refers to.
                xmlDoc.XmlResolver = null;
                // Malformed XML makes Load throw XmlException. Nothing here catches it, so the
                // exception leaves the constructor and no instance is created.
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                // The path, evaluated from the document node, matches only a toolbox element
                // directly under a root configuration element, and the first match wins. If that
                // element exists without a directory attribute, the indexer yields null and
                // reading Value throws NullReferenceException.
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            // Returns the attribute text verbatim, with no trimming and no check that the
            // directory exists, or the default when no node matched.
            return sDir;
        }
    }
    /// <summary>
    /// ErasePoint uses four slots. Both input features and remove features are taken by the second
    /// constructor; the operation type string and the output are left for the properties.
    /// </summary>
    public class ErasePoint : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public ErasePoint()
        {
            // Length 4 covers indexes 0 to 3. Unset slots stay null.
            m_gpParameters = new object[4];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        /// <summary>
        /// Assigns the two arguments in slot order through their properties, so slots 0 and 1 are
        /// filled and slots 2 and 3 stay null.
        /// </summary>
        public ErasePoint(System.Object in_features, System.Object remove_features)
        {
            m_gpParameters = new object[4];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
            this.remove_features = remove_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object remove_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.String operation_type
        {
            set { m_gpParameters[2] = value; }
            // Uses the same as-based read as the other string slots, so it yields null until
            // operation_type is set.
            get { return m_gpParameters[2] as string; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "ErasePoint"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            // Hands out the live four-slot array, so property writes made later remain visible
            // through this reference.
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same lookup and fallback as in Densify: a ".config" file beside the assembly, a
            // configuration/toolbox element, and its directory attribute.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// ExtendLine has four slots: features in slot 0, length in slot 1, the extend_to string in
    /// slot 2 and the output in slot 3. The second constructor sets only the features.
    /// </summary>
    public class ExtendLine : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public ExtendLine()
        {
            m_gpParameters = new object[4];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public ExtendLine(System.Object in_features)
        {
            m_gpParameters = new object[4];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object length
        {
            set { m_gpParameters[1] = value; }
            // Stored as an untyped object, so a number, a string or null all pass through
            // unchanged.
            get { return m_gpParameters[1]; }
        }
        public System.String extend_to
        {
            set { m_gpParameters[2] = value; }
            // Returns null while unset, through the as operator.
            get { return m_gpParameters[2] as string; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "ExtendLine"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Falls back to this default exactly as in Densify when the config file or element is
            // missing.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// FlipLine has the smallest array here: two slots, input features and output, with only the
    /// input taken by the second constructor.
    /// </summary>
    public class FlipLine : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public FlipLine()
        {
            // Length 2 means indexes 0 and 1 only. out_feature_class is at index 1, not at a
            // larger index as in the other classes.
            m_gpParameters = new object[2];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public FlipLine(System.Object in_features)
        {
            m_gpParameters = new object[2];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "FlipLine"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            // The array returned holds at most these two values, with null for any not assigned.
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same config-driven lookup as every other class in this namespace; the result is
            // stored per instance.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// Snap has three slots, and the second constructor requires both the features and the snap
    /// environment. Only the output slot is left for the property.
    /// </summary>
    public class Snap : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public Snap()
        {
            m_gpParameters = new object[3];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public Snap(System.Object in_features, System.Object snap_environment)
        {
            m_gpParameters = new object[3];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
            // Both values are set through the properties, so slots 0 and 1 receive them in
            // constructor order.
            this.snap_environment = snap_environment;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object snap_environment
        {
            set { m_gpParameters[1] = value; }
            // Held as an untyped object in slot 1, and no structure of the value is checked here.
            get { return m_gpParameters[1]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "Snap"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Default path used when no configuration/toolbox element is found, as in the other
            // classes.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// TrimLine has four slots: features, dangle length, a delete_shorts string and the output. The
    /// second constructor sets only the features.
    /// </summary>
    public class TrimLine : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public TrimLine()
        {
            m_gpParameters = new object[4];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public TrimLine(System.Object in_features)
        {
            m_gpParameters = new object[4];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object dangle_length
        {
            set { m_gpParameters[1] = value; }
            // Untyped slot 1, returned exactly as stored.
            get { return m_gpParameters[1]; }
        }
        public System.String delete_shorts
        {
            set { m_gpParameters[2] = value; }
            // delete_shorts is typed as a string, not a bool, so it reads back as null until
            // assigned.
            get { return m_gpParameters[2] as string; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "TrimLine"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Resolves the directory in the same way as Densify; a config edit only affects
            // instances created afterwards.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// Generalize has three slots: features, tolerance and output. The second constructor fills
    /// only the features.
    /// </summary>
    public class Generalize : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public Generalize()
        {
            m_gpParameters = new object[3];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public Generalize(System.Object in_features)
        {
            m_gpParameters = new object[3];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object tolerance
        {
            set { m_gpParameters[1] = value; }
            // Untyped slot 1, with no range or unit check in this wrapper.
            get { return m_gpParameters[1]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "Generalize"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same fallback default as the other ResolveDirectory copies.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// EdgematchFeatures has six slots. The second constructor requires the input features and the
    /// link features, leaving the method string, the adjacent and border features, and the output
    /// to the properties.
    /// </summary>
    public class EdgematchFeatures : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public EdgematchFeatures()
        {
            m_gpParameters = new object[6];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public EdgematchFeatures(System.Object in_features, System.Object in_link_features)
        {
            m_gpParameters = new object[6];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
            // The link features go to slot 1, immediately after the input features.
            this.in_link_features = in_link_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object in_link_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.String method
        {
            set { m_gpParameters[2] = value; }
            // Reads slot 2 with as, so it is null until method is assigned.
            get { return m_gpParameters[2] as string; }
        }
        public System.Object adjacent_features
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        public System.Object border_features
        {
            set { m_gpParameters[4] = value; }
            get { return m_gpParameters[4]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[5] = value; }
            get { return m_gpParameters[5]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "EdgematchFeatures"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same lookup as Densify, run once per instance.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// GenerateEdgematchLinks has five slots and breaks the usual layout: the output feature class
    /// sits in slot 2, before search_distance and match_fields, and it is required by the second
    /// constructor.
    /// </summary>
    public class GenerateEdgematchLinks : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public GenerateEdgematchLinks()
        {
            m_gpParameters = new object[5];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        /// <summary>
        /// Four of the five slots are filled here; only match_fields (slot 4) is left null for a
        /// property.
        /// </summary>
        public GenerateEdgematchLinks(System.Object source_features, System.Object adjacent_features, System.Object out_feature_class, System.Object search_distance)
        {
            m_gpParameters = new object[5];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.source_features = source_features;
            this.adjacent_features = adjacent_features;
            // The output is assigned here alongside the inputs, unlike most classes, where it is
            // left for the property.
            this.out_feature_class = out_feature_class;
            this.search_distance = search_distance;
        }
        public System.Object source_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object adjacent_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }
        public System.Object search_distance
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        public System.Object match_fields
        {
            set { m_gpParameters[4] = value; }
            // The last slot, and the only one not set by the second constructor.
            get { return m_gpParameters[4]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "GenerateEdgematchLinks"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Default returned when no config file or node is found, as elsewhere.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// GenerateRubbersheetLinks uses seven slots. The output feature class is in slot 2,
    /// match_fields in slot 4, and two further outputs, a match table and a point feature class,
    /// are in slots 5 and 6.
    /// </summary>
    public class GenerateRubbersheetLinks : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public GenerateRubbersheetLinks()
        {
            // Length 7 covers indexes 0 to 6, the index of out_point_feature_class.
            m_gpParameters = new object[7];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        /// <summary>
        /// Fills slots 0 to 3. Slots 4 to 6 stay null unless set through properties.
        /// </summary>
        public GenerateRubbersheetLinks(System.Object source_features, System.Object target_features, System.Object out_feature_class, System.Object search_distance)
        {
            m_gpParameters = new object[7];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.source_features = source_features;
            this.target_features = target_features;
            this.out_feature_class = out_feature_class;
            this.search_distance = search_distance;
        }
        public System.Object source_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object target_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }
        public System.Object search_distance
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        public System.Object match_fields
        {
            set { m_gpParameters[4] = value; }
            get { return m_gpParameters[4]; }
        }
        public System.Object out_match_table
        {
            set { m_gpParameters[5] = value; }
            get { return m_gpParameters[5]; }
        }
        public System.Object out_point_feature_class
        {
            set { m_gpParameters[6] = value; }
            // The last slot, at the top of the seven-element array.
            get { return m_gpParameters[6]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "GenerateRubbersheetLinks"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same directory resolution as Densify.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// RubbersheetFeatures has five slots. Input features and link features are required; identity
    /// links, the method string and the output are optional.
    /// </summary>
    public class RubbersheetFeatures : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public RubbersheetFeatures()
        {
            m_gpParameters = new object[5];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public RubbersheetFeatures(System.Object in_features, System.Object in_link_features)
        {
            m_gpParameters = new object[5];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
            this.in_link_features = in_link_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object in_link_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.Object in_identity_links
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }
        public System.String method
        {
            set { m_gpParameters[3] = value; }
            // The method string here sits in slot 3, not slot 2 as in EdgematchFeatures and
            // TransformFeatures. Any code that indexes ParameterInfo directly has to use each
            // class's own order.
            get { return m_gpParameters[3] as string; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[4] = value; }
            get { return m_gpParameters[4]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "RubbersheetFeatures"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Fallback default when the config has no toolbox element.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// TransferAttributes has seven slots. The second constructor fills the source features, target
    /// features, transfer fields and search distance; the match fields, match table and output
    /// feature class (slot 6, last) are left to the properties.
    /// </summary>
    public class TransferAttributes : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public TransferAttributes()
        {
            m_gpParameters = new object[7];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public TransferAttributes(System.Object source_features, System.Object target_features, System.Object transfer_fields, System.Object search_distance)
        {
            m_gpParameters = new object[7];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.source_features = source_features;
            this.target_features = target_features;
            this.transfer_fields = transfer_fields;
            // search_distance lands in slot 3, the last slot filled here; slots 4 to 6 stay null.
            this.search_distance = search_distance;
        }
        public System.Object source_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object target_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.Object transfer_fields
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }
        public System.Object search_distance
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        public System.Object match_fields
        {
            set { m_gpParameters[4] = value; }
            get { return m_gpParameters[4]; }
        }
        public System.Object out_match_table
        {
            set { m_gpParameters[5] = value; }
            get { return m_gpParameters[5]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[6] = value; }
            // Unlike the two link-generating classes, the output here is in the final slot.
            get { return m_gpParameters[6]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "TransferAttributes"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same lookup and default as the other classes.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// TransformFeatures has six slots, including out_rmse, a double in slot 4 placed between the
    /// link table and the output feature class.
    /// </summary>
    public class TransformFeatures : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public TransformFeatures()
        {
            m_gpParameters = new object[6];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public TransformFeatures(System.Object in_features, System.Object in_link_features)
        {
            m_gpParameters = new object[6];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
            this.in_link_features = in_link_features;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object in_link_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.String method
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2] as string; }
        }
        public System.Object out_link_table
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        /// <summary>
        /// Typed as a double, like Densify.max_angle, so setting it boxes the value into slot 4.
        /// </summary>
        public System.Double out_rmse
        {
            set { m_gpParameters[4] = value; }
            // Unboxes slot 4. While that slot is null, from the parameterless or two-argument
            // constructor, the cast throws NullReferenceException; once set, it returns the stored
            // double, for example 0.5 after out_rmse = 0.5.
            get { return (double)m_gpParameters[4]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[5] = value; }
            get { return m_gpParameters[5]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "TransformFeatures"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Same directory lookup as Densify.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
    /// <summary>
    /// AlignFeatures has five slots. The second constructor requires input features, target
    /// features and search distance; match fields and the output are optional.
    /// </summary>
    public class AlignFeatures : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        private object[] m_gpParameters;
        private string m_ToolboxDirectory;

        public AlignFeatures()
        {
            m_gpParameters = new object[5];
            m_ToolboxDirectory = this.ResolveDirectory();
        }

        public AlignFeatures(System.Object in_features, System.Object target_features, System.Object search_distance)
        {
            m_gpParameters = new object[5];
            m_ToolboxDirectory = this.ResolveDirectory();

            this.in_features = in_features;
            this.target_features = target_features;
            // Fills slots 0 to 2, leaving slots 3 and 4 null.
            this.search_distance = search_distance;
        }
        public System.Object in_features
        {
            set { m_gpParameters[0] = value; }
            get { return m_gpParameters[0]; }
        }
        public System.Object target_features
        {
            set { m_gpParameters[1] = value; }
            get { return m_gpParameters[1]; }
        }
        public System.Object search_distance
        {
            set { m_gpParameters[2] = value; }
            get { return m_gpParameters[2]; }
        }
        public System.Object match_fields
        {
            set { m_gpParameters[3] = value; }
            get { return m_gpParameters[3]; }
        }
        public System.Object out_feature_class
        {
            set { m_gpParameters[4] = value; }
            get { return m_gpParameters[4]; }
        }

        public string ToolboxDirectory
        {
            get { return m_ToolboxDirectory; }
            set { m_ToolboxDirectory = value; }
        }

        public string ToolboxName
        {
            get { return "Editing Tools.tbx"; }
        }

        public string ToolName
        {
            get { return "AlignFeatures"; }
        }

        public string Alias
        {
            get { return "edit"; }
        }

        public object[] ParameterInfo
        {
            get { return m_gpParameters; }
        }

        // Method to resolve the directory name for the toolbox, from the config file
        private string ResolveDirectory()
        {
            // Default kept when the config file is absent or has no configuration/toolbox element,
            // as in every class in this namespace.
            string sDir = "[SYSTEMTOOLBOXLOCATION]";

            // Get the directory for the toolbox - from the application config file
            string fullPath = Assembly.GetExecutingAssembly().Location;
            String sConfigName = fullPath + ".config";
            FileInfo fileInfo = new FileInfo(sConfigName);
            if (fileInfo.Exists)
            {
                // Read the XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sConfigName);

                // Look for the toolbox node        
                XmlNode xmlNode = xmlDoc.SelectSingleNode("configuration/toolbox");
                if (xmlNode != null)
                {
                    // Get the location name
                    sDir = xmlNode.Attributes["directory"].Value;
                }
            }

            return sDir;
        }
    }
}
