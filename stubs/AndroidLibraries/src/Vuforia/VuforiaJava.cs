// Stand-in for the Java side of the Vuforia SDK (QCAR) behind JNIEnv: the classes that Com's
// binding calls, registered in the stand-in JNIEnv's table. It keeps the engine's state plainly:
// QCAR.init reaches 100 over four calls; once it has, the image tracker is there with the
// printed target's data set active, as the native engine (libDraneNiaNative) loads it; each
// frame that Renderer.begin gives holds one result per active trackable while the phone says the
// camera sees the target (TargetInView), and none otherwise; an ImageTargetBuilder scans with a
// frame quality and builds a source that a data set makes a trackable of.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
    public static class VuforiaJava
    {
        /// <summary>
        /// Whether the AR camera sees the printed target; the phone's "target on|off" sets it.
        /// </summary>
        public static volatile bool TargetInView;

        /// <summary>
        /// Where the tracker sees a target: straight ahead, this many millimetres away.
        /// </summary>
        const float TargetDistance = 600;

        const int FrameQualityNone = -1, FrameQualityLow = 0, FrameQualityMedium = 1, FrameQualityHigh = 2;

        class TrackerState
        {
            public readonly List<DataSetState> DataSets = new List<DataSetState> ();
            public readonly List<DataSetState> Active = new List<DataSetState> ();
            public readonly BuilderState Builder = new BuilderState ();
        }

        class DataSetState
        {
            public readonly List<TrackableState> Trackables = new List<TrackableState> ();
        }

        class TrackableState
        {
            public string Name;
        }

        class BuilderState
        {
            public bool Scanning;
            public SourceState Source;
        }

        class SourceState
        {
            public string Name;
            public float Width;
        }

        class FrameState
        {
            public readonly List<ResultState> Results = new List<ResultState> ();
        }

        class ResultState
        {
            public float[] Pose;
        }

        static readonly object sync = new object ();
        static readonly object renderer = new object ();
        static readonly object trackerManager = new object ();
        static readonly Dictionary<string, Type> classTypes = new Dictionary<string, Type> ();
        static int initProgress;
        static bool initialized;
        static TrackerState imageTracker;

        static readonly string[] classes = {
            "com/qualcomm/QCAR/QCAR", "com/qualcomm/vuforia/Vuforia", "com/qualcomm/vuforia/Renderer",
            "com/qualcomm/vuforia/State", "com/qualcomm/vuforia/TrackableResult", "com/qualcomm/vuforia/ImageTargetResult",
            "com/qualcomm/vuforia/Matrix34F", "com/qualcomm/vuforia/Tool", "com/qualcomm/vuforia/TrackerManager",
            "com/qualcomm/vuforia/Tracker", "com/qualcomm/vuforia/ImageTracker", "com/qualcomm/vuforia/MarkerTracker",
            "com/qualcomm/vuforia/ImageTargetBuilder", "com/qualcomm/vuforia/DataSet",
        };

        [ModuleInitializer]
        internal static void Register ()
        {
            foreach (string name in classes)
                JNIEnv.RegisterClass (name, Call);
        }

        static object Call (JavaCall c)
        {
            lock (sync) {
                if (c.Kind == JavaCallKind.New)
                    return c.ClassName == "com/qualcomm/vuforia/Matrix34F" ? new float[12] : null;

                switch (c.Name) {
                // QCAR and Vuforia
                case "init":
                    if (!initialized) {
                        // Each call adds 25, giving 25, 50, 75 and then 100, and no call ever
                        // gives a negative value. The SDK's init, by contrast, returns a negative
                        // code when initialisation fails.
                        initProgress = Math.Min (100, initProgress + 25);
                        initialized = initProgress == 100;
                    }
                    return initProgress;
                case "deinit":
                    initialized = false;
                    initProgress = 0;
                    imageTracker = null;
                    return null;
                case "isInitialized":
                    return initialized;
                case "requiresAlpha":
                    return false;

                // Renderer and the frame state
                case "getInstance":
                    return c.ClassName == "com/qualcomm/vuforia/Renderer" ? renderer : trackerManager;
                case "begin":
                    return c.Args.Length == 0 ? Frame () : null;
                case "drawVideoBackground":
                    return true;
                case "getNumTrackableResults":
                    return (c.Self as FrameState)?.Results.Count ?? 0;
                case "getTrackableResult":
                    return Item ((c.Self as FrameState)?.Results, c.Int (0));
                case "getPose":
                    return (c.Self as ResultState)?.Pose;
                case "getTrackable":
                    return Item ((c.Self as DataSetState)?.Trackables, c.Int (0));

                // Matrices
                case "getData":
                    return (c.Self as float[])?.Clone ();
                case "setData":
                    if (c.Self is float[] data && c.Target (0) is float[] values)
                        Array.Copy (values, data, Math.Min (values.Length, data.Length));
                    return null;
                case "convertPose2GLMatrix":
                    return c.Target (0) is float[] pose ? GLMatrix (pose) : null;

                // Trackers
                case "getClassType":
                    return ClassType (c.ClassName);
                case "initTracker":
                case "getTracker":
                    return c.Target (0) == ClassType ("com/qualcomm/vuforia/ImageTracker") ? ImageTracker () : null;
                case "deinitTracker":
                    bool had = imageTracker != null && c.Target (0) == ClassType ("com/qualcomm/vuforia/ImageTracker");
                    if (had)
                        imageTracker = null;
                    return had;
                case "createDataSet":
                    return Tracker (c, t => { var d = new DataSetState (); t.DataSets.Add (d); return d; });
                case "destroyDataSet":
                    return Tracker (c, t => c.Target (0) is DataSetState d && !t.Active.Contains (d) && t.DataSets.Remove (d));
                case "activateDataSet":
                    return Tracker (c, t => {
                        if (!(c.Target (0) is DataSetState d) || !t.DataSets.Contains (d) || t.Active.Contains (d))
                            return false;
                        t.Active.Add (d);
                        return true;
                    });
                case "deactivateDataSet":
                    return Tracker (c, t => c.Target (0) is DataSetState d && t.Active.Remove (d));
                case "getActiveDataSet":
                    return Tracker (c, t => Item (t.Active, c.Args.Length == 0 ? 0 : c.Int (0)));
                case "getActiveDataSetCount":
                    return Tracker (c, t => t.Active.Count);
                case "getImageTargetBuilder":
                    return Tracker (c, t => t.Builder);

                // Building a user target
                case "startScan":
                    if (c.Self is BuilderState starting) {
                        starting.Scanning = true;
                        starting.Source = null;
                    }
                    return null;
                case "stopScan":
                    if (c.Self is BuilderState stopping)
                        stopping.Scanning = false;
                    return null;
                case "getFrameQuality":
                    return FrameQuality (c.Self as BuilderState);
                case "build":
                    var builder = c.Self as BuilderState;
                    if (FrameQuality (builder) < FrameQualityMedium)
                        return false;
                    builder.Source = new SourceState { Name = c.String (0), Width = c.Float (1) };
                    return true;
                case "getTrackableSource":
                    return (c.Self as BuilderState)?.Source;

                // Data sets
                case "getNumTrackables":
                    return (c.Self as DataSetState)?.Trackables.Count ?? 0;
                case "createTrackable":
                    // Adds the trackable whether or not the data set is active. The SDK's
                    // createTrackable gives null for a data set that is currently active, so
                    // callers deactivate it first.
                    if (!(c.Self is DataSetState target) || !(c.Target (0) is SourceState source))
                        return null;
                    var trackable = new TrackableState { Name = source.Name };
                    target.Trackables.Add (trackable);
                    return trackable;
                case "destroy":
                    return c.Self is DataSetState owner && c.Target (0) is TrackableState gone && owner.Trackables.Remove (gone);
                case "isActive":
                    return imageTracker != null && imageTracker.Active.Contains (c.Self as DataSetState);
                case "hasReachedTrackableLimit":
                    // Always false here, so a user data set never fills up. The SDK returns true
                    // once the data set holds as many trackables as it allows.
                    return false;
                }
                return null;
            }
        }

        static object Item<T> (List<T> list, int index)
        {
            return list != null && index >= 0 && index < list.Count ? (object) list [index] : null;
        }

        static object Tracker (JavaCall c, Func<TrackerState, object> action)
        {
            return c.Self is TrackerState t ? action (t) : null;
        }

        static Type ClassType (string className)
        {
            Type type;
            if (!classTypes.TryGetValue (className, out type))
                classTypes [className] = type = new Type (className.Substring (className.LastIndexOf ('/') + 1));
            return type;
        }

        /// <summary>
        /// The engine's image tracker once QCAR is initialised, with the printed target loaded.
        /// </summary>
        static TrackerState ImageTracker ()
        {
            if (!initialized)
                return null;
            if (imageTracker == null) {
                imageTracker = new TrackerState ();
                var printed = new DataSetState ();
                printed.Trackables.Add (new TrackableState { Name = "Target" });
                imageTracker.DataSets.Add (printed);
                imageTracker.Active.Add (printed);
            }
            return imageTracker;
        }

        static int FrameQuality (BuilderState builder)
        {
            if (builder == null || !builder.Scanning)
                return FrameQualityNone;
            // Only None, Low or High ever come back here, and only the phone's TargetInView flag
            // decides between Low and High. The SDK grades the camera image itself and can also
            // give Medium.
            return TargetInView ? FrameQualityHigh : FrameQualityLow;
        }

        /// <summary>
        /// What the tracker sees in this frame.
        /// </summary>
        static FrameState Frame ()
        {
            var frame = new FrameState ();
            if (initialized && TargetInView) {
                foreach (var dataSet in ImageTracker ().Active)
                    foreach (var trackable in dataSet.Trackables)
                        frame.Results.Add (new ResultState {
                            // A 3x4 pose, row by row: no rotation, TargetDistance ahead.
                            Pose = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, TargetDistance },
                        });
            }
            return frame;
        }

        /// <summary>
        /// A 3x4 row-major pose as a 4x4 column-major OpenGL matrix.
        /// </summary>
        static Matrix44F GLMatrix (float[] pose)
        {
            float[] gl = new float[16];
            for (int row = 0; row < 3; row++)
                for (int column = 0; column < 4; column++)
                    gl [column * 4 + row] = pose [row * 4 + column];
            gl [15] = 1;
            var matrix = new Matrix44F ();
            matrix.SetData (gl);
            return matrix;
        }
    }
}
