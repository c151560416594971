/*
 * Checks the editing tools against what the geoprocessor reads through IGPProcess. The first
 * theory builds each tool from its constructor arguments plus optional properties set by
 * initializer, then compares the tool name, alias, toolbox name and the ordered ParameterInfo
 * array. A second test writes into ParameterInfo and reads out_rmse back. The last test writes a
 * config file beside the tools' assembly, which is why parallel runs are turned off, and checks
 * ToolboxDirectory on every tool type built with no arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ESRI.ArcGIS.Geoprocessor;
using Xunit;

// The toolbox directory tests write a config file that every tool's constructor reads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ESRI.ArcGIS.EditingTools.Tests
{
    public class ToolTests
    {
        /// <summary>
        /// Each row holds the tool, its expected ToolName and its expected ParameterInfo. Required
        /// constructor arguments come first and optional properties follow, each in the tool's
        /// parameter order. For example, GenerateEdgematchLinks takes four constructor values and
        /// has match_fields fifth.
        /// </summary>
        public static IEnumerable<object[]> Tools()
        {
            // Densify takes only in_features in its constructor. The five optional values sit
            // after it in the order shown, whatever order the initializer sets them in.
            yield return new object[] { new Densify("in_features") { densification_method = "DISTANCE", distance = "distance", max_deviation = "max_deviation", max_angle = 10.0, out_feature_class = "out_feature_class" },
                "Densify", new object[] { "in_features", "DISTANCE", "distance", "max_deviation", 10.0, "out_feature_class" } };
            yield return new object[] { new ErasePoint("in_features", "remove_features") { operation_type = "INSIDE", out_feature_class = "out_feature_class" },
                "ErasePoint", new object[] { "in_features", "remove_features", "INSIDE", "out_feature_class" } };
            yield return new object[] { new ExtendLine("in_features") { length = "length", extend_to = "EXTENSION", out_feature_class = "out_feature_class" },
                "ExtendLine", new object[] { "in_features", "length", "EXTENSION", "out_feature_class" } };
            yield return new object[] { new FlipLine("in_features") { out_feature_class = "out_feature_class" },
                "FlipLine", new object[] { "in_features", "out_feature_class" } };
            yield return new object[] { new Snap("in_features", "snap_environment") { out_feature_class = "out_feature_class" },
                "Snap", new object[] { "in_features", "snap_environment", "out_feature_class" } };
            yield return new object[] { new TrimLine("in_features") { dangle_length = "dangle_length", delete_shorts = "DELETE_SHORT", out_feature_class = "out_feature_class" },
                "TrimLine", new object[] { "in_features", "dangle_length", "DELETE_SHORT", "out_feature_class" } };
            yield return new object[] { new Generalize("in_features") { tolerance = "tolerance", out_feature_class = "out_feature_class" },
                "Generalize", new object[] { "in_features", "tolerance", "out_feature_class" } };
            yield return new object[] { new EdgematchFeatures("in_features", "in_link_features") { method = "MOVE_ENDPOINT", adjacent_features = "adjacent_features", border_features = "border_features", out_feature_class = "out_feature_class" },
                "EdgematchFeatures", new object[] { "in_features", "in_link_features", "MOVE_ENDPOINT", "adjacent_features", "border_features", "out_feature_class" } };
            yield return new object[] { new GenerateEdgematchLinks("source_features", "adjacent_features", "out_feature_class", "search_distance") { match_fields = "match_fields" },
                "GenerateEdgematchLinks", new object[] { "source_features", "adjacent_features", "out_feature_class", "search_distance", "match_fields" } };
            yield return new object[] { new GenerateRubbersheetLinks("source_features", "target_features", "out_feature_class", "search_distance") { match_fields = "match_fields", out_match_table = "out_match_table", out_point_feature_class = "out_point_feature_class" },
                "GenerateRubbersheetLinks", new object[] { "source_features", "target_features", "out_feature_class", "search_distance", "match_fields", "out_match_table", "out_point_feature_class" } };
            yield return new object[] { new RubbersheetFeatures("in_features", "in_link_features") { in_identity_links = "in_identity_links", method = "LINEAR", out_feature_class = "out_feature_class" },
                "RubbersheetFeatures", new object[] { "in_features", "in_link_features", "in_identity_links", "LINEAR", "out_feature_class" } };
            yield return new object[] { new TransferAttributes("source_features", "target_features", "transfer_fields", "search_distance") { match_fields = "match_fields", out_match_table = "out_match_table", out_feature_class = "out_feature_class" },
                "TransferAttributes", new object[] { "source_features", "target_features", "transfer_fields", "search_distance", "match_fields", "out_match_table", "out_feature_class" } };
            // out_rmse is set to 0.5 here and is expected at index 4, the slot that
            // OutRmseIsWhatTheGeoprocessorWroteBack writes to.
            yield return new object[] { new TransformFeatures("in_features", "in_link_features") { method = "AFFINE", out_link_table = "out_link_table", out_rmse = 0.5, out_feature_class = "out_feature_class" },
                "TransformFeatures", new object[] { "in_features", "in_link_features", "AFFINE", "out_link_table", 0.5, "out_feature_class" } };
            yield return new object[] { new AlignFeatures("in_features", "target_features", "search_distance") { match_fields = "match_fields", out_feature_class = "out_feature_class" },
                "AlignFeatures", new object[] { "in_features", "target_features", "search_distance", "match_fields", "out_feature_class" } };
            // Here out_rmse is last, at index 3 after method, and that slot is written in the
            // write-back test.
            yield return new object[] { new CalculateTransformationErrors("in_link_features", "out_link_table") { method = "SIMILARITY", out_rmse = 0.25 },
                "CalculateTransformationErrors", new object[] { "in_link_features", "out_link_table", "SIMILARITY", 0.25 } };
        }

        /// <summary>
        /// Alias and ToolboxName are the same for every tool, so only ToolName and the parameter
        /// array change between rows.
        /// </summary>
        [Theory]
        [MemberData(nameof(Tools))]
        public void GeoprocessorReadsToolAndParametersInOrder(IGPProcess tool, string toolName, object[] parameters)
        {
            Assert.Equal(toolName, tool.ToolName);
            Assert.Equal("edit", tool.Alias);
            Assert.Equal("Editing Tools.tbx", tool.ToolboxName);
            // The arrays are compared element by element, so both the values and their order must
            // match.
            Assert.Equal(parameters, tool.ParameterInfo);
        }

        [Fact]
        public void OutRmseIsWhatTheGeoprocessorWroteBack()
        {
            TransformFeatures transform = new TransformFeatures("in_features", "in_link_features");
            CalculateTransformationErrors errors = new CalculateTransformationErrors("in_link_features", "out_link_table");

            // Writing into the returned arrays acts as the geoprocessor writing results back. The
            // asserts pass only if ParameterInfo returns the array the tool keeps and out_rmse
            // reads its slot from it, because a fresh array on each call would lose the write.
            transform.ParameterInfo[4] = 1.5;
            errors.ParameterInfo[3] = 2.5;

            Assert.Equal(1.5, transform.out_rmse);
            Assert.Equal(2.5, errors.out_rmse);
        }

        /// <summary>
        /// The three cases are: no config file; a config whose toolbox element gives a directory
        /// attribute; and a config without that element. Both cases without a directory expect the
        /// [SYSTEMTOOLBOXLOCATION] placeholder.
        /// </summary>
        [Theory]
        [InlineData(null, "[SYSTEMTOOLBOXLOCATION]")]
        [InlineData("<configuration><toolbox directory=\"/opt/toolboxes\"/></configuration>", "/opt/toolboxes")]
        [InlineData("<configuration><appSettings/></configuration>", "[SYSTEMTOOLBOXLOCATION]")]
        public void ToolboxDirectoryComesFromConfigBesideAssembly(string config, string directory)
        {
            // The file sits beside the tools' assembly and is named after it with .config
            // appended. When config is null nothing is written, so the default is tested.
            string configPath = typeof(Densify).Assembly.Location + ".config";
            if (config != null)
                File.WriteAllText(configPath, config);
            try
            {
                // Each tool resolves the directory on its own: build every one of them.
                Type[] toolTypes = typeof(Densify).Assembly.GetTypes().Where(t => typeof(IGPProcess).IsAssignableFrom(t)).ToArray();
                // Fifteen matches the rows in Tools. Adding or removing a tool type fails this
                // assert until the count changes, and every type found must have a public
                // parameterless constructor for Activator.CreateInstance.
                Assert.Equal(15, toolTypes.Length);
                foreach (Type toolType in toolTypes)
                    Assert.Equal(directory, ((IGPProcess)Activator.CreateInstance(toolType)).ToolboxDirectory);
            }
            finally
            {
                // This runs in finally so a failed assert does not leave the config behind for the
                // next case. File.Delete does not throw when config was null and no file was
                // written.
                File.Delete(configPath);
            }
        }
    }
}
