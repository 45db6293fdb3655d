/*
 * Stand-in for the app's native AR engine, libDraneNiaNative.so (camera and tracker data), with
 * the functions that ARActivity.NativeMethods declares. There is no camera or tracker here: each
 * call keeps its state and gives the plain answer of a device where everything works (OpenGL ES
 * 2, tracker and its data load, the camera starts and stops, focus and flash are set).
 * C# bool crosses as a 4-byte int.
 */

static int trackerInitialized;
static int trackerDataLoaded;
static int qcarInitialized;
static int cameraRunning;
static int flashOn;
static int focusMode;
static int portraitMode;
static int switchDataset;
static int screenWidth;
static int screenHeight;

int GetOpenGlEsVersionNative(void)
{
    return 2;
}

int InitTracker(void)
{
    trackerInitialized = 1;
    return 1;
}

void DeinitTracker(void)
{
    trackerInitialized = 0;
}

int LoadTrackerData(void)
{
    trackerDataLoaded = 1;
    return 1;
}

void DestroyTrackerData(void)
{
    trackerDataLoaded = 0;
}

void SwitchDatasetAsap(void)
{
    switchDataset = 1;
}

void InitApplicationNative(int width, int height)
{
    screenWidth = width;
    screenHeight = height;
}

void OnQCARInitializedNative(void)
{
    qcarInitialized = 1;
}

int CheckInitQCAR(void)
{
    return qcarInitialized;
}

void SetActivityPortraitMode(int isPortrait)
{
    portraitMode = isPortrait != 0;
}

int StartCamera(void)
{
    cameraRunning = 1;
    return 1;
}

void StopCamera(void)
{
    cameraRunning = 0;
    flashOn = 0;
}

int Autofocus(void)
{
    return 1;
}

int SetFocusMode(int mode)
{
    focusMode = mode;
    return 1;
}

int ActivateFlash(int activate)
{
    flashOn = activate != 0;
    return 1;
}
