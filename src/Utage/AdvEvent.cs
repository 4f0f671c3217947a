using UnityEngine.Events;

namespace Utage
{

	///ADVシステムにおけるイベント
	[System.Serializable]
	public class AdvEvent : UnityEvent<AdvEngine>
	{
	}
}
