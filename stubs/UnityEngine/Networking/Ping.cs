// Part of the stand-in for the Unity engine: Ping (a real ICMP echo; time = -1 when it fails).
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class Ping
	{
		readonly Task<int> m_Task;

		public Ping(string address)
		{
			ip = address;
			m_Task = Send(address);
		}

		static async Task<int> Send(string address)
		{
			try
			{
				using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
				{
					var reply = await p.SendPingAsync(address, 2000);
					return reply.Status == System.Net.NetworkInformation.IPStatus.Success ? (int)reply.RoundtripTime : -1;
				}
			}
			catch (System.Exception)
			{
				return -1;
			}
		}

		public string ip { get; }
		public bool isDone { get { return m_Task.IsCompleted; } }
		public int time { get { return m_Task.IsCompleted ? m_Task.Result : -1; } }
	}
}
