/*
 * Shows the remaining bullet-time charges by picking a sprite named "slowtime-N": Start shows the
 * current count and subscribes to InBullet for later changes.
 */
using UnityEngine;

public class BulletIcons : MonoBehaviour {

	UISprite bulletSprite;
	
	void Start()
	{
		bulletSprite=GetComponent<UISprite>();
		Managers.Bullet.InBullet += 
			new System.Action<int>(OnBulletFired);
		bulletSprite.spriteName="slowtime-"+Managers.Bullet.BulletsLeft;
	}
	
	void OnBulletFired(int bulletLeft)
	{
		bulletSprite.spriteName="slowtime-"+bulletLeft;
	}
}
