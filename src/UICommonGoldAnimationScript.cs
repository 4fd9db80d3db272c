/*
 * Plays a two-stage reward animation. Open spawns up to iMaxNum copies of the prefab and bursts
 * each from the start point to a random spot on a ring around it while fading in. Update then
 * passes every active coin to GoldAnimationFinish. A coin whose position tween has stopped is
 * renamed "ff" and flown to the target while fading out. When an "ff" coin stops again, it is
 * hidden and the per-coin callback runs. Once no coin is active, OnCloseClick runs the final
 * callback and tears everything down through UICommonGoldAnimationSgl.Hidden.
 */
using System.Collections.Generic;
using UnityEngine;

//通用道具获得动画

public class UICommonGoldAnimationScript : MonoBehaviour {
	public OnCommonGoldFinish mOnCommonGoldFinish;
	public OnCommonGoldFinish mOnCommonOneGoldFinish;
	/// <summary>
	/// Every coin spawned by Open, across calls. Entries are only deactivated, and only OnDestroy
	/// empties the list. The all-inactive check in GoldAnimationFinish scans the whole list.
	/// </summary>
	List<GameObject> mGoldGameObjList = new List<GameObject>();

	public GameObject mPrefabObj;
	public UIAtlas mAtlasGold;
	public UIAtlas mAtlasGem;
	public UIAtlas mAtlasMaterial;
	public UIAtlas mAtlasWinpoint;

	public Transform mTarget;
	public Transform mStart;
	/// <summary>
	/// Ring radii for the first burst. Open overwrites both with its arguments, whose defaults are
	/// 150 and 50.
	/// </summary>
	public float fMaxR = 10.0f;
	public float fMinR = 5.0f;
	/// <summary>
	/// Larger iGold requests are clamped to this.
	/// </summary>
	public int iMaxNum = 30;//最大动画数量

	/// <summary>
	/// Stage-one timing ranges. The delay is multiplied by the coin index, so coins leave one after
	/// another.
	/// </summary>
	public float fMaxAnimationDuration1=0.3f;
	public float fMinAnimationDuration1 = 0.3f;
	public float fMaxAnimationDelay1 = 0.3f;
	public float fMinAnimationDelay1 = 0.3f;

	/// <summary>
	/// Stage-two timing ranges for the flight to the target. This delay is not scaled by index.
	/// </summary>
	public float fMaxAnimationDuration2 = 0.5f;
	public float fMinAnimationDuration2 = 0.5f;
	public float fMaxAnimationDelay2 = 0.5f;
	public float fMinAnimationDelay2 = 0.5f;

	void Update () 
	{
		// GoldAnimationFinish may end the whole animation through OnCloseClick once it finds no
		// active coin.
		for (int i = 0; i < mGoldGameObjList.Count; i++)
		{
			if (mGoldGameObjList[i].activeSelf)
			{
				GoldAnimationFinish(mGoldGameObjList[i]);
			}
		}
	}

	public void Open(enTypeCommonGoldAnimation enType,int iGold,Transform start,Transform target, OnCommonGoldFinish finishEvent = null, float fMaxR = 150.0f, float fMinR = 50.0f, OnCommonGoldFinish oneGoldFinish = null)
	{
		// Converts the transforms to world positions and delegates to the Vector3 overload.
		Open(enType,iGold,start.position, target.position, finishEvent, fMaxR, fMinR, oneGoldFinish);
	}

	public void Open(enTypeCommonGoldAnimation enType,int iGold,Vector3 start,Vector3 target, OnCommonGoldFinish finishEvent = null,float fMaxR = 150.0f,float fMinR = 50.0f, OnCommonGoldFinish oneGoldFinish = null)
	{
		this.fMaxR = fMaxR;
		this.fMinR = fMinR;
		// Both callbacks are replaced rather than combined, so a second Open drops the earlier
		// ones.
		mOnCommonGoldFinish = finishEvent;
		mOnCommonOneGoldFinish = oneGoldFinish;
		//根据类型显示不同图标
		if(mPrefabObj!=null)
		{
			// The atlas is set on mPrefabObj before cloning, so every coin spawned below inherits
			// it. An enum value outside the four cases keeps the previous atlas.
			UISprite  sprite =   mPrefabObj.GetComponentInChildren<UISprite>();
			if(sprite!=null)
			{
				switch (enType)
				{
					case enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold:
						sprite.atlas = mAtlasGold;
						break;
					case enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond:
						sprite.atlas = mAtlasGem;
						break;
					case enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Chip:
						sprite.atlas = mAtlasMaterial;
						break;
					case enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Winpoint:
						sprite.atlas= mAtlasWinpoint;
						break;
				}
			}
		}

		// World positions go onto the marker transforms because the tweens below read their
		// localPosition values.
		mStart.position = start;
		mTarget.position = target;

		// Example: iGold 50 with iMaxNum 30 spawns 30 coins. Zero or less spawns nothing.
		if (iMaxNum < iGold)
		{
			iGold = iMaxNum;
		}

		for (int i = 0; i < iGold; i++)
		{
			//用底板添加子节点
			GameObject goldObj = NGUITools.AddChild(gameObject, mPrefabObj);
			if (goldObj != null)
			{
				mGoldGameObjList.Add(goldObj);

				UICommonGoldAnimationItemScript GoldAnimationItemScript = goldObj.GetComponent<UICommonGoldAnimationItemScript>();
				// The target is captured now, so later moves of mTarget don't affect this coin.
				GoldAnimationItemScript.vTargetPos = mTarget.localPosition;
				goldObj.SetActive(true);

				goldObj.transform.localScale = new Vector3(0.8f,0.8f,0.8f);

				TweenPosition tweenPosition = goldObj.GetComponent<TweenPosition>();

				float fAnimationDuration1 = Random.Range(fMinAnimationDuration1, fMaxAnimationDuration1);
				float fAnimationDelay1 = Random.Range(fMinAnimationDelay1, fMaxAnimationDelay1);

				//设置播放参数
				if (tweenPosition != null)
				{
					// Example: with a delay of 0.3, coin 0 starts at once and coin 5 starts after
					// 1.5 s.
					tweenPosition.delay = i * fAnimationDelay1;
					tweenPosition.from = mStart.localPosition;
					tweenPosition.method = UITweener.Method.EaseInOut;
					tweenPosition.duration = fAnimationDuration1;

					// Random point on a ring around the start, with radius between fMinR and fMaxR
					// and any angle. For example, radius 100 at 90 degrees lands 100 units above
					// the start. z keeps the coin's own depth.
					float fR = Random.Range(fMinR,fMaxR);
					float fAngle = Random.Range(0f, 360f);
					float dx = mStart.localPosition.x + fR * Mathf.Cos(fAngle * Mathf.Deg2Rad);
					float dy = mStart.localPosition.y + fR * Mathf.Sin(fAngle * Mathf.Deg2Rad);

					tweenPosition.to = new Vector3(dx, dy, goldObj.transform.localPosition.z);
					tweenPosition.ResetToBeginning();
					tweenPosition.PlayForward();

				}

				//播放透明度动画
				TweenAlpha tweenAlpha = goldObj.GetComponent<TweenAlpha>();
				if (tweenAlpha != null)
				{
					tweenAlpha.from = 0;
					tweenAlpha.to = 1;
					tweenAlpha.method = UITweener.Method.EaseInOut;
					tweenAlpha.delay = i * fAnimationDelay1;
					// The fade-in starts together with the move and lasts a third of it.
					tweenAlpha.duration = fAnimationDuration1 / 3;
					tweenAlpha.ResetToBeginning();
					tweenAlpha.PlayForward();
				}

			}
		}
	}

	/// <summary>
	/// Advances one coin by its name. A disabled TweenPosition means the current flight ended: a
	/// coin not named "ff" starts stage two, and an "ff" coin is hidden. The whole list is then
	/// checked for any active coin.
	/// </summary>
	public void GoldAnimationFinish(GameObject gameObj)
	{
		
		//第二个动画
		if (gameObj != null)
		{
			
			TweenPosition tweenPosition = gameObj.GetComponent<TweenPosition>();

            //已经播放完动画了
            if (tweenPosition.enabled == false)
            {
				//如果已经播放过第二个动画，停玩
				if (gameObj.name == "ff")
				{
					if (mOnCommonOneGoldFinish != null)
					{
						mOnCommonOneGoldFinish();
					}

					gameObj.gameObject.SetActive(false);
				}
				else
				{
					UICommonGoldAnimationItemScript GoldAnimationItemScript = gameObj.GetComponent<UICommonGoldAnimationItemScript>();
					if (GoldAnimationItemScript != null)
					{
						
						// The name is the only stage marker, so renaming is what stops stage two
						// from being started again.
						gameObj.name = "ff";

						//播放动画
						float fAnimationDuration2 = Random.Range(fMinAnimationDuration2,fMaxAnimationDuration2);
						float fAnimationDelay2 = Random.Range(fMinAnimationDelay2, fMaxAnimationDelay2);

						if (tweenPosition != null)
						{
							tweenPosition.method = UITweener.Method.EaseOut;
							// Starts from where stage one ended, the random ring point.
							tweenPosition.from = gameObj.transform.localPosition;
							tweenPosition.to = GoldAnimationItemScript.vTargetPos;
							tweenPosition.duration = fAnimationDuration2;
							tweenPosition.delay = fAnimationDelay2;
							tweenPosition.ResetToBeginning();
							tweenPosition.PlayForward();
						}

						//透明渐变
						TweenAlpha tweenAlpha = GoldAnimationItemScript.GetComponent<TweenAlpha>();
						if (tweenAlpha != null)
						{
							tweenAlpha.from = 1;
							tweenAlpha.to = 0;
							tweenAlpha.method = UITweener.Method.EaseOut;
							// The fade-out starts a third of the way into the flight and lasts
							// another third, so the coin is invisible before it arrives. Example:
							// delay 0.5 and duration 0.5 fade it from about 0.67 s to 0.83 s.
							tweenAlpha.delay = fAnimationDelay2 + fAnimationDuration2 / 3;
							tweenAlpha.duration = fAnimationDuration2 / 3;
							tweenAlpha.ResetToBeginning();
							tweenAlpha.PlayForward();
						}
					}
				}
            }			
		}

		//全部金币达到目标后移除
		for (int i = 0; i < mGoldGameObjList.Count; i++)
		{
			// Any visible coin returns early. Only a call that sees every coin inactive reaches
			// OnCloseClick.
			if (mGoldGameObjList[i].activeSelf)
			{
				return;
			}
		}

		//最后倒计时结束回调

		OnCloseClick();
	}
	
	/// <summary>
	/// Runs the completion callback first. Hidden then destroys the singleton, whose OnDestroy
	/// destroys this animation object.
	/// </summary>
	public void OnCloseClick()
	{
		if (mOnCommonGoldFinish != null)
		{
			mOnCommonGoldFinish();
		}
		
		UICommonGoldAnimationSgl.Hidden();
	}

	void OnDestroy()
	{
		// The coins were added as children of this object and go with it, so only the references
		// are dropped here.
		mGoldGameObjList.Clear();
		mGoldGameObjList = null;

		mPrefabObj =  null;
		mTarget =  null;
		mAtlasGold =  null;
		mAtlasGem = null;
		mAtlasMaterial = null;

		mOnCommonGoldFinish = null;
	}
}
