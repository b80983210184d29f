/*
 * Declares an empty player component with no fields or behaviour.
 */
using UnityEngine;

namespace MiamiGame.Character.CharacterController
{
    public class Player : MonoBehaviour
    {
    }
}
