/*
 * Base behaviour for map-editor scene blocks. Awake subscribes to the pickup and put-success
 * events, switches child meshes to an unlit grey material and creates a hidden TweenPosition. When
 * a pickup event names this block, SetEditState(true) starts that tween ping-ponging, and Update
 * copies its x value into each tracked renderer's colour, so the block pulses. A pickup for any
 * other block turns the pulse off. SetAnimator lazily adds a TweenScale to the first child and
 * plays a short stretch, and both event handlers trigger it. Subclasses set mType.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneBase : MonoBehaviour
{
    public GSProto.enSceneItemType mType;

    private TweenScale mTweenScale;

    public GameObject m_UpgradeHint;

    private TweenPosition mTween;
    private bool mIsSelect;

    private List<MeshRenderer> mMeshRenderers = new List<MeshRenderer>();

    public void Awake()
    {
        // Removing the handler before adding it keeps one registration even if Awake runs more
        // than once.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, HandlePickup);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, HandlePickup);
        
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_PUT_SUCCESS, HandleBlockPutSuccess);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_PUT_SUCCESS, HandleBlockPutSuccess);

        Transform tr = transform.Find("upgrade_hint");

        if (tr != null)
        {
            m_UpgradeHint = tr.gameObject;
        }

        MeshRenderer[] renders = transform.GetComponentsInChildren<MeshRenderer>();
        if (renders != null)
        {
            for (int i = 0; i < renders.Length; i++)
            {
                // The loop stops at the first "shadow" or "mianpian" renderer, so that renderer
                // and all later ones are neither tinted nor tracked.
                if (renders[i].gameObject.name == "shadow" || renders[i].gameObject.name == "mianpian")
                {
                    break;
                }
                // Reading .material gives each renderer its own material instance, so the colour
                // changes below affect this block only.
                renders[i].material.shader = Shader.Find("Unlit/TextureColor");
                renders[i].material.color = new Color(0.5f, 0.5f, 0.5f);

                mMeshRenderers.Add(renders[i]);
            }
        }

        // This empty child only hosts the tween; its value is read as a grey level rather than
        // used as a position.
        GameObject to = new GameObject();
        to.transform.parent = transform;
        mTween = to.AddComponent<TweenPosition>();
        // Disabled so it stays idle until SetEditState selects the block.
        mTween.enabled = false;
    }

    void Update()
    {
        if (mIsSelect && mTween != null && mMeshRenderers != null)
        {
            for (int i = 0; i < mMeshRenderers.Count; i++)
            {
                // Only x is used, so with the 0.3 to 0.6 range set in SetEditState the grey pulses
                // between those levels.
                mMeshRenderers[i].material.color = new Color(mTween.value.x, mTween.value.x, mTween.value.x);
            }
        }
    }
    public void SetAnimator()
    {

        // Only the first child is scaled.
        if (transform.childCount > 0)
        {
            Transform tr = transform.GetChild(0);
            if (tr != null)
            {
                Vector3 tmpGameObjectLocalScale = tr.transform.localScale;
                // The TweenScale is created once, and from is captured at that moment, so later
                // calls start from the original scale.
                if (mTweenScale == null)
                {
                    mTweenScale = NGUITools.AddMissingComponent<TweenScale>(tr.gameObject);
                    mTweenScale.enabled = false;
                    mTweenScale.from = new Vector3(1.00f * tmpGameObjectLocalScale.x, 1.00f * tmpGameObjectLocalScale.y, 1.00f * tmpGameObjectLocalScale.z);
                }

                // While a tween is running its settings are left alone; the handlers still restart
                // it afterwards.
                if (mTweenScale != null && !mTweenScale.enabled)
                {
                    // Only z is stretched, by 1.25: a local scale of (1,1,2) gives to = (1,1,2.5).
                    mTweenScale.to = new Vector3(1.00f * tmpGameObjectLocalScale.x, 1.00f * tmpGameObjectLocalScale.y, 1.25f * tmpGameObjectLocalScale.z);
                    mTweenScale.enabled = false;
                    mTweenScale.duration = 0.50f;
                    mTweenScale.style = UITweener.Style.Once;
                    mTweenScale.method = UITweener.Method.EaseInOut;
                    // The curve rises from 0 to 1 at the midpoint and falls back to 0, so over 0.5
                    // s the scale goes out to "to" and returns to "from".
                    mTweenScale.animationCurve = new AnimationCurve(new Keyframe(0, 0)
                        , new Keyframe(0.5f, 1)
                        , new Keyframe(1, 0)
                        );
                    mTweenScale.ResetToBeginning();
                    mTweenScale.PlayForward();
                }
            }
        }
    }

    public TweenScale GetTweenScale()
    {
        return mTweenScale;
    }
    public void OnDestroy()
    {
        mTweenScale = null;

		// Unsubscribing happens only if a GlobalEventManager instance already exists.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
        	LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_PUT_SUCCESS, HandleBlockPutSuccess);
        	LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, HandlePickup);
		}

        mMeshRenderers.Clear();
        mMeshRenderers = null;
        mTween = null;
    }

    private void HandlePickup(int iEventID, object args)
    {
        // A default instance is used when args is null; that case falls to SetEditState(false).
        EventArgs_MapEditEnd tmpEvent = new EventArgs_MapEditEnd();
        if (args != null)
        {
            tmpEvent = (EventArgs_MapEditEnd)args;
        }

        // The block object mapped from this GameObject must be the one named in the event;
        // otherwise this block is deselected.
        if (args != null && TileMapEditorManager.getBlockGameObject(gameObject) == tmpEvent.blockObj)
        {
            SetAnimator();
            mTweenScale.ResetToBeginning();
            mTweenScale.PlayForward();
            SetEditState(true);
            // A negative blockId skips the click sound but keeps the selection.
            if (tmpEvent.blockId < 0)
            {
                return;
            }
            // The sound is found by the ID read from the block object, whereas
            // HandleBlockPutSuccess uses the event's blockId.
            int iBlockId = TileMapEdit.GetBlockId(tmpEvent.blockObj);
            FenbeNex.ElementIconItem tmpInfo = LMMonoSignleton<PlayerFactory>.GetInstance().GetBlockItem(iBlockId);
            if (tmpInfo != null)
            {
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect((enSound)tmpInfo.mBlockClickSoundID, null);
            }
        }
        else
        {
            SetEditState(false);
        }
    }

    private void HandleBlockPutSuccess(int iEventID,object args)
    {
        EventArgs_MapEditEnd tmpEvent = (EventArgs_MapEditEnd)args;
        if (args != null && TileMapEditorManager.getBlockGameObject(gameObject) == tmpEvent.blockObj)
        {
            SetAnimator();
            mTweenScale.ResetToBeginning();
            mTweenScale.PlayForward();
            FenbeNex.ElementIconItem tmpInfo = LMMonoSignleton<PlayerFactory>.GetInstance().GetBlockItem(tmpEvent.blockId);
            if (tmpInfo != null)
            {
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect((enSound)tmpInfo.mBlockPutSoundID, null);
            }
        }
    }

    public void SetEditState(bool bSelected)
    {
        // The "jiantou" child is visible only while the block is selected.
        Transform tran = transform.Find("jiantou");
        if (tran != null)
        {
            tran.gameObject.SetActive(bSelected);
        }
        mIsSelect = bSelected;
        if (bSelected)
        {
            if (mTween != null)
            {
                mTween.from = new Vector3(0.3f, 0.3f, 0.3f);
                mTween.to = new Vector3(0.6f, 0.6f, 0.6f);
                mTween.method = UITweener.Method.EaseInOut;
                mTween.style = UITweener.Style.PingPong;
                mTween.ResetToBeginning();
                mTween.PlayForward();
            }
        }
        else
        {
            // Deselecting stops the pulse and restores the 0.5 grey set in Awake.
            mTween.enabled = false;
            if (mMeshRenderers != null)
            {
                for (int i = 0; i < mMeshRenderers.Count; i++)
                {
                    mMeshRenderers[i].material.color = new Color(0.5f, 0.5f, 0.5f);
                }
            }
        }
    }
}
