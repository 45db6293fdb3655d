/*
 * Four device orientations; their integer values feed the model-view cache's hash.
 */
namespace GLutils
{
    /// <summary>
    /// Ориентация устройства.
    /// </summary>
    public enum GLutilsDeviceOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 4,
        LandscapeRight = 3,
    }
}
