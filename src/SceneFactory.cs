/*
 * Indexes the Scene and SceneElement tables by id and spawns short-lived visual effects when scene
 * elements appear or disappear. Initlize loads both tables through GameRes and must run before the
 * lookups, which return null for unknown ids. Effects go through PlayEffect, which instantiates a
 * prefab from AssetBundleMgr, starts any fracture explosion on it and schedules its destruction on
 * a coroutine run by this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneFactory :LMMonoSignleton<SceneFactory>
{
    private Dictionary<int , FenbeNex.SceneItem> mSceneItemDic = new Dictionary<int , FenbeNex.SceneItem>();
    private Dictionary<int , FenbeNex.SceneElementItem> mSceneElementItemDic = new Dictionary<int , FenbeNex.SceneElementItem>();
    public void Initlize( )
    {
        LMMonoSignleton<GameRes>.GetInstance( ).LoadData<FenbeNex.Scene , FenbeNex.SceneItem>( "Scene" , false , true );
        var temp1 = LMMonoSignleton<GameRes>.GetInstance( ).GetData<FenbeNex.SceneItem>( );
        if ( temp1 != null )
        {
            for ( int i = 0 ; i < temp1.Count ; ++i )
            {
                mSceneItemDic[ temp1[ i ].mID ] = temp1[ i ];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance( ).LoadData<FenbeNex.SceneElement , FenbeNex.SceneElementItem>( "SceneElement" , false , true );
        var temp2 = LMMonoSignleton<GameRes>.GetInstance( ).GetData<FenbeNex.SceneElementItem>( );
        if ( temp2 != null )
        {
            for ( int i = 0 ; i < temp2.Count ; ++i )
            {
                mSceneElementItemDic[ temp2[ i ].mID ] = temp2[ i ];
            }
        }
    }

    public FenbeNex.SceneItem GetSceneItem( int iID )
    {
        FenbeNex.SceneItem res = null;
        if ( mSceneItemDic.ContainsKey( iID ) )
        {
            mSceneItemDic.TryGetValue( iID , out res );
        }
        return res;
    }

    public FenbeNex.SceneElementItem GetSceneElementItem( int iSceneElementID )
    {
        FenbeNex.SceneElementItem res = null;
        if ( mSceneElementItemDic.ContainsKey( iSceneElementID ) )
        {
            mSceneElementItemDic.TryGetValue( iSceneElementID , out res );
        }
        return res;
    }
    public List<FenbeNex.SceneItem> GetAllSceneItemList( )
    {
        List<FenbeNex.SceneItem> list = new List<FenbeNex.SceneItem>( );
        list.AddRange( mSceneItemDic.Values );
        return  list;
    }
    /// <summary>
    /// Keeps scenes whose mRule equals iType, then drops those whose mIsBan is 1. The removal loop
    /// advances i only when nothing was removed, so two banned scenes in a row are both dropped.
    /// </summary>
    public List<FenbeNex.SceneItem> GetSceneItemListByType( int iType )
    {
        List<FenbeNex.SceneItem> list = new List<FenbeNex.SceneItem>( );
        foreach ( var item in mSceneItemDic )
        {
            if ( item.Value.mRule == iType )
            {
                list.Add( item.Value );
            }
        }
        for (int i=0 ; i < list.Count; )
        {
            if ( list[ i ].mIsBan == 1 )
            {
                list.RemoveAt( i );
            }
            else
            {
                i++;
            }
        }
        return list;
    }

    #region Enable Disable Effect 相关

    /// <summary>
    /// The enSceneItemType value serves as the SceneElement row id; an element with no row plays
    /// nothing.
    /// </summary>
    public void PlaySceneElementAppearEffect( GSProto.enSceneItemType id , Vector3 vPos )
    {
        var data = GetSceneElementItem( ( int )id );
        if ( data != null )
        {
            PlayEffect( data.mAppearEffects , vPos );
        }
    }

    public void PlaySceneElementDisAppearEffect( GSProto.enSceneItemType id , Vector3 vPos )
    {
        var data = GetSceneElementItem( ( int )id );
        if ( data != null )
        {
            // Element id 2 takes its disappear effect from the current map's Scene row
            // (mBrickDisappearEffect), found through LoginManager's mMapID. The disappear sound
            // plays for every element that has a row.
            if ( data.mID == 2 )
            {
                FenbeNex.SceneItem sceneItem = GetSceneItem(LMMonoSignleton<LoginManager>.GetInstance().mMapID);
                if (sceneItem != null)
                {
                    PlayEffect(sceneItem.mBrickDisappearEffect, vPos);
                }
            }
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect( data.mDisAppearSound , null );
        }
    }

    /// <summary>
    /// A null or empty effect name, or a name with no loadable prefab, does nothing.
    /// </summary>
    public void PlayEffect(string strEffect , Vector3 vPos )
    {
        if(strEffect != null && strEffect.Length > 0 )
        {
            GameObject prefab = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect , strEffect ) as GameObject;
            if(prefab != null )
            {
                GameObject obj = GameObject.Instantiate(prefab);
                obj.transform.position = vPos;
                obj.transform.localScale = Vector3.one;
                obj.SetActive(true);

                FractureScript fractureGameObject = obj.GetComponent<FractureScript>();
                if (null != fractureGameObject )
                {
                    fractureGameObject.Explosion();
                }
                // The instance is destroyed three seconds later by a coroutine that runs on this
                // component.
                StartCoroutine( DestoryEntity( 3 , obj ) );
            }            
        }
    }

    IEnumerator DestoryEntity( float fTime , GameObject obj )
    {
        yield return new WaitForSeconds( fTime );
        // Unity's overloaded null check skips an object that was already destroyed elsewhere.
        if ( obj != null )
        {
            GameObject.Destroy( obj );
        }
    }
    #endregion
}
