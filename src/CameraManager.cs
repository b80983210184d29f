/*
 * Keeps one CameraMode per manager, and GetCameraMode hands back that same object, so callers
 * going through Instance share its changes.
 */
using MiamiGame.Character.Modes;

namespace MiamiGame.Character
{
    public class CameraManager
    {
        public static CameraManager Instance = new();

        private CameraMode mode = new();

        public CameraMode GetCameraMode()
        {
            return mode;
        }
    }
}
