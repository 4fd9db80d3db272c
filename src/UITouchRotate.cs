/*
 * Spins a target about its Y axis while it is dragged and, when enabled, eases it back to a fixed
 * Y angle after the drag ends. The drag callbacks set a flag that Update reads each frame.
 */
using UnityEngine;

public class UITouchRotate : MonoBehaviour {
	public Transform RotateTarget;   //旋转的目标
 	public float RotateSpeed;   //旋转速度
 	public bool openAutomationRotate;   //是否开启自动旋转
 	public float RotateAngle;   //自动旋转角度
	
	private Quaternion targetRotation;   //自动旋转的最终目标
	private bool isDrag;    //是否拖动结束，只有拖动结束，才进入自动回归状态
	
	// Use this for initialization
	void Start () {
		//初始化最终目标的角度，Y欧拉角为目标角度，其他角度归0
		if(RotateTarget == null){
			RotateTarget = this.gameObject.transform;
		}
		// Multiplying by identity leaves the rotation unchanged, so the return target is
		// RotateAngle about Y with X and Z at zero. It is computed once here.
		targetRotation = Quaternion.Euler(0, RotateAngle, 0) * Quaternion.identity; 
	}
	
	//开始拖动
    void OnDragStart()
    {
        isDrag = false;
    }

	//拖动结果
	void OnDrag(Vector2 delta)
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
                // Touch deltas are in screen pixels and are scaled by a tenth of the speed, while
                // the mouse path uses the full speed.
                RotateTarget.Rotate(0, -deltaPos.x * RotateSpeed / 10, 0);
                return;
            }
        }
        RotateTarget.Rotate(0, -Input.GetAxis("Mouse X") * RotateSpeed, 0);

    }
	
	//拖动结束
	private void OnDragEnd(){
		isDrag = true;
	}
	
	// Update is called once per frame
	void Update () {
		//如果开启自动回归，执行以下过程
		if (isDrag && openAutomationRotate)
        {
            //渐变旋转自动归零 
            RotateTarget.rotation = Quaternion.Slerp(RotateTarget.rotation, targetRotation, Time.deltaTime * RotateSpeed / 20);
            // Slerp only approaches the target, so once within one degree the rotation snaps
            // exactly and the flag is cleared to stop the easing.
            if (Quaternion.Angle(targetRotation, RotateTarget.rotation) < 1.0f)
            {
                RotateTarget.rotation = targetRotation;
                isDrag = false;
            }
        }
	}
	
	void OnMouseDrag()
    {
    }

    void OnDestroy()
    {
        RotateTarget = null;
    }
}
