/*
 * Singleton that gathers SimulationOpr callbacks into one multicast event and runs them all on
 * PlaySimulation, then clears the event so each subscription fires at most once. Initlize, Clear
 * and OnDestroy drop every pending subscriber without running it.
 */
using UnityEngine;
using FenbeNex;



/// <summary>
/// 模拟操作管理类
/// 记录需要模拟操作的事件监听
/// 在UI界面加载完成后执行相应操作
/// </summary>
public class SimulationOperationManager : LMMonoSignleton<SimulationOperationManager>
{
	public event SimulationOpr mSimulationEvent ;

	public void Initlize()
	{
		Clear();
	}

	public void Clear()
	{
		if (mSimulationEvent != null)
		{
			mSimulationEvent = null;
		}
	}

	public void SubscribeEvent(SimulationOpr fun)
	{
		mSimulationEvent += fun;
	}

	public void UnSubscribeEvent(SimulationOpr fun)
	{
		mSimulationEvent -= fun;
	}

	public void PlaySimulation()
	{
		if (mSimulationEvent != null)
		{
			mSimulationEvent();
			mSimulationEvent = null;
		}
	}

	private void OnDestroy()
	{
		Clear();
	}
}
