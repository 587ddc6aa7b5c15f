namespace General
{
	public delegate void MessageArrivedHandler(string msg);

	/// <summary>
	/// Implemented by the server's Broadcaster; listeners subscribe to MessageArrived.
	/// </summary>
	public interface IBroadcaster
	{
		event MessageArrivedHandler MessageArrived;
		void BroadcastMessage(string msg);
	}
}
