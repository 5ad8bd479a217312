/*
 * Describes a 3D model for path guidance as a display name, a model file path and a model type.
 * The type constructor builds the Plane and Car paths under the Templates folder one level above
 * the application base directory. Every other type, including None, gets an empty path and the
 * user-defined name.
 */
using System;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class PathGuideModel
    {
        public PathGuideModel(string name, string path, PathGuideModelType type)
        {
            this.Name = name;
            this.ModelPath = path;
            this.ModelType = type;
        }

        public PathGuideModel(PathGuideModel model)
        {
            // With a null source, Name and ModelPath stay null and ModelType keeps its enum
            // default.
            if (model != null)
            {
                Name = model.Name;
                ModelPath = model.ModelPath;
                ModelType = model.ModelType;
            }
        }

        public PathGuideModel(PathGuideModelType modelType)
        {
            ModelType = modelType;
            if (modelType == PathGuideModelType.Plane)
            {
                // GetFullPath resolves the "..": with a base of C:\App\Bin\ the result is
                // C:\App\Templates\NetworkAnalyst\plane\pathguide.3ds.
                ModelPath = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\NetworkAnalyst\plane\pathguide.3ds");
                Name = NetworkAnalystResources.String_Plane;
            }
            else if (modelType == PathGuideModelType.Car)
            {
                ModelPath = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\NetworkAnalyst\car\car.3ds");
                Name = NetworkAnalystResources.String_car;
            }
            else
            {
                ModelPath = string.Empty;
                Name = NetworkAnalystResources.String_userDefine;
            }
        }

        // No model chosen yet: the fly-through starts from this until the settings pick one.
        internal static readonly PathGuideModel None = new PathGuideModel(PathGuideModelType.None);

        internal PathGuideModelType ModelType { get; private set; }
        /// <summary>
        /// Only the path can be changed after construction, so a model can be given a file later
        /// while its name and type stay fixed.
        /// </summary>
        internal string ModelPath { get; set; }
        internal string Name { get; private set; }

        public static string GetDefaultModelPath()
        {
            // This is the same path the Car branch of the type constructor builds, so the two must
            // be changed together.
            return System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\NetworkAnalyst\car\car.3ds");
        }
    }
}
