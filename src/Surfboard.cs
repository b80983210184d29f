/*
 * Toggles a surfing mode on this character and keeps the board, a water plane, two buttons and the
 * camera in step with it. Each frame Update reads the animator's OnGround and IsOnWater flags,
 * then runs the checks in a fixed order. While surfing below the water level, it takes a pooled
 * water collider from the pool and places it under the character.
 */
using MiamiGame.Character.CharacterController;
using MiamiGame.Character.Modes;
using UnityEngine;

public class Surfboard : MonoBehaviour
{
    public Animator CharterAnimator;
    public GameObject SurfBord;
    public GameObject WaterUpCollider;
    public GameObject WaterLevel;
    public GameObject WaterPlane;
    public GameObject ButtonSuperKik;
    public GameObject ButtonInAuto;

    /// <summary>
    /// IsSurfing drives the board, the water plane, the buttons and the camera config, all of which
    /// are reapplied every frame.
    /// </summary>
    private bool IsSurfing = false;
    private bool OnGround = true,UnderWater = false;
    private GameObject Charter;
    private Player _player;
    private CameraMode mode;
    private bool IsOnWater;

    private void Start()
    {
        Charter = gameObject;
        // Pre-creates two pooled copies of WaterUpCollider for UpWater.
        MiamiGame.GlobalComponent.PoolManager.Instance.InitPoolingPrefab(WaterUpCollider, 2);
        WaterPlane.SetActive(IsSurfing);
        mode = MiamiGame.Character.CameraManager.Instance.GetCameraMode();
    }
    public void InRagdollSurfOff()
    {
        IsSurfing = false;
        SurfBord.SetActive(false);
        CharterAnimator.SetBool("IsSurfing", IsSurfing);
    }
    public void SurfActiv()
    {
        // The flags come from the last Update, so OnGround's initial true lets a toggle happen
        // before the first frame.
        if (OnGround || IsOnWater)
        {
            IsSurfing = !IsSurfing;
            SurfBord.SetActive(IsSurfing);
            CharterAnimator.SetBool("IsSurfing", IsSurfing);
        }
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.H))
        {
            SurfActiv();
        }
        // Read before the checks so each check sees this frame's flags.
        OnGround = CharterAnimator.GetBool("OnGround");
        IsOnWater = CharterAnimator.GetBool("IsOnWater");
        CheckLevelWater();
        CheckWaterPlane();
        CheckSurfActiv();
        UpWater();
        CheckCameraMode();
    }
    //нижняя плоскость воды проверяется под водой или нет
    private void CheckLevelWater()
    {
        // Equal heights count as not under water.
        if (WaterLevel.transform.position.y > Charter.transform.position.y)
        {
            UnderWater = true;
        }
        else
        {
            UnderWater = false;
        }
    }
    private void CheckWaterPlane()
    {
        WaterPlane.SetActive(IsSurfing);
    }
    private void CheckSurfActiv()
    {
        ButtonSuperKik.SetActive(!IsSurfing);
        ButtonInAuto.SetActive(!IsSurfing);
    }
    private void CheckCameraMode()
    {
        if (IsSurfing)
        {
            // The config is set every frame, even when the mode has not changed.
            mode.SetCameraConfigMode("Surfbord");
        }
        else
        {
            mode.SetCameraConfigMode("Default");
        }
    }
    private void UpWater()
    {
        if (UnderWater && IsSurfing)
        {
            // Runs every frame the condition holds, placing a pooled object one unit below the
            // character and calling DieGameObject on it.
            MiamiGame.GlobalComponent.PoolManager.Instance.GetFromPool(WaterUpCollider, Charter.transform.position + Vector3.down * 1f, Quaternion.identity).GetComponent<DestroiWaterUp>().DieGameObject();
            WaterPlane.SetActive(IsSurfing);
        }
    }
}
