/*
 * Holds a camera configuration name, "Default" until SetCameraConfigMode replaces it.
 */
namespace MiamiGame.Character.Modes
{
    public class CameraMode
    {
        public string ConfigMode = "Default";

        public void SetCameraConfigMode(string configMode)
        {
            ConfigMode = configMode;
        }
    }
}
