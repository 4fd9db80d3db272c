/*
 * Turns taps on the attack panel into fire requests. Single and double taps both route to
 * On_SimpleTap, which raycasts from the UI camera, shows an aim marker at the hit point for one
 * second, and raises a global fire-click event carrying the direction from the panel centre.
 * Subscriptions are added in Start, toggled by SetDisable and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class UIAttack : MonoBehaviour 
{
	public UISprite mAimSprite;
    //Panel中心区域，计算炮弹发射方向
	public GameObject mCenterObj;
	public Camera mCamera;

	void OnDestroy()
	{
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_DoubleTap -= On_SimpleTap;

		mAimSprite = null;
		mCenterObj = null;
		mCamera = null;
	}

	void Start () 
	{
		EasyTouch.On_SimpleTap += On_SimpleTap;
		EasyTouch.On_DoubleTap += On_SimpleTap;
    }

	public void SetDisable(bool bDisable)
	{
		if (bDisable)
		{
			EasyTouch.On_SimpleTap -= On_SimpleTap;
			EasyTouch.On_DoubleTap -= On_SimpleTap;
		}
		else
		{
			EasyTouch.On_SimpleTap += On_SimpleTap;
			EasyTouch.On_DoubleTap += On_SimpleTap;
		}
	}
	
	protected void On_SimpleTap(Gesture gesture)
	{
		// Taps are ignored while the skill weapon is selected.
		if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
		{
			return;
		}
		
		if (UICamera.mainCamera != null)
		{
            Ray ray = UICamera.mainCamera.ScreenPointToRay(gesture.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// Only hits on an object named PanelAttack count as aiming.
				if (hit.transform != null && hit.transform.name.Equals("PanelAttack"))
				{
					Vector3 hitPos = hit.point;

					mAimSprite.transform.position = hitPos;
					mAimSprite.gameObject.SetActive(true);

					StartCoroutine(WaitForSecond(1.0f));
					// The shot direction is the unit vector from the panel centre to the hit
					// point.
					Vector3 normalPos = (hitPos - mCenterObj.transform.position).normalized;
                    mAimSprite.spriteName = "zd_sheji3";
					TankActor tankActor = TankActorManager.GetLocalPlayer();
					if (tankActor != null)
					{
						int curBulletCount = tankActor.GetCurBulletCount();
						// With ammo left, the marker sprite changes and the fire event is raised;
						// with none, a stop sound plays unless the BattleMute preference is
						// positive.
						if (curBulletCount > 0)
						{
						    mAimSprite.spriteName = "zd_sheji2";

							EventArgs_FireClick evt = new EventArgs_FireClick();
							evt.mNor = normalPos;
						    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_FIRE_CLICK, evt);
						}
						else
						{
							bool bMute = PlayerPrefs.GetInt("BattleMute", 0) > 0;
							if (!bMute)
							{
								LMMonoSignleton<LMAudioSgl>.GetInstance().
								PlayUISoundEffect(enSound.KEY_UI_STOP, null);
							}
						}
					}
				}
			}
		}
	}

	public void OnClickEvent()
	{
	}
	
	/// <summary>
	/// Hides the aim marker after the given delay.
	/// </summary>
	IEnumerator WaitForSecond(float fTime)
	{
		yield return new WaitForSeconds(fTime);
		mAimSprite.gameObject.SetActive(false);
	}
}
