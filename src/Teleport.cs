/*
 * When the player enters, this plays a cutscene that pins the player inside the pad and plays both
 * pad animations and particles. It then waits, moves the player to ExitTeleport and returns
 * control in the falling state. The sequence takes 4.5 seconds of scaled time: 1.5 before the
 * sound, 2 more before the move and 1 more before cleanup.
 */
using System.Collections;
using UnityEngine;

public class Teleport : MonoBehaviour
{
    public Transform ExitTeleport;
    public GameObject StartParticles;
    public AudioClip TeleportSound;
    public Transform PlayerPosition;
    public bool IsActive = true;
    public bool FakeTeleport;
    public bool DisableAfterUse;

    private Player player;

    public void Start()
    {
        player = Managers.Cache.Player;
    }

    private IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.CompareTag("Player") && IsActive)
        {
            // IsCutscene stays true for the whole sequence and is cleared only after the final
            // wait.
            Managers.Level.IsCutscene = true;
            player.SM.ChangeState(PlayerCutsceneState.Instance);

            // move the player into the teleport
            player.CachedAnimation.CrossFade("teleport");
            player.CachedTransform.position = PlayerPosition.position;
            animation.Play();
            var startParticlesInst = (GameObject)Instantiate(StartParticles, player.CachedTransform.position, player.CachedTransform.rotation);
            ExitTeleport.animation.Play();
            var endParticlesInst = (GameObject)Instantiate(StartParticles, ExitTeleport.transform.position, ExitTeleport.transform.rotation);

            // collapsate
            yield return new WaitForSeconds(1.5f);
            audio.clip = TeleportSound;
            audio.Play();
            yield return new WaitForSeconds(2f);
            Destroy(startParticlesInst);

            // teleport to exit
            player.CachedTransform.position = ExitTeleport.position;
            // With FakeTeleport set, the camera is not snapped to the exit.
            if (!FakeTeleport)
                Camera.mainCamera.transform.position = player.CachedTransform.position;

            // destroy particle after 1sec when the player will be OUT of teleport
            yield return new WaitForSeconds(1f);
            Destroy(endParticlesInst);

            //switch back to falling
            player.SM.ChangeState(PlayerFallingState.Instance);
            Managers.Level.IsCutscene = false;
            // Without DisableAfterUse, the pad can be used again after each completed trip.
            if (DisableAfterUse)
                IsActive = false;
        }
    }
}
