/*
 * Extension that reshapes a CharacterController in one call, setting its center, height and
 * radius.
 */
using UnityEngine;

public static class CharacterControllerExtensions
{
    public static void ChangeShape(this CharacterController character, Vector3 center, int height, float radius)
    {
        character.center = center;
        character.height = height;
        character.radius = radius;
    }
}
