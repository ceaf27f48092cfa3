// Stand-in for the ConnectCore boards themselves (a device): an authenticated session with a board
// over Bluetooth. Messages are UTF-8 JSON text; each request sent gets one answer to receive.
using System.Collections.Concurrent;
using System.Text;

namespace ConnectCoreDevices
{
	/// <summary>
	/// An open session with a board.
	/// </summary>
	public class BoardSession
	{
		private readonly SimulatedBoard board;
		private readonly BlockingCollection<byte[]> answers = new BlockingCollection<byte[]>();
		private volatile bool open = true;

		internal BoardSession(SimulatedBoard board)
		{
			this.board = board;
		}

		/// <summary>
		/// Whether the session is still open (the board may drop it).
		/// </summary>
		public bool IsOpen => open;

		/// <summary>
		/// Sends a request to the board; its answer is then ready to receive.
		/// </summary>
		/// <exception cref="LinkLostException">If the session is closed or the board is out of reach.</exception>
		public void Send(byte[] data)
		{
			if (!open)
				throw new LinkLostException("Session with " + board.Name + " is closed");
			if (!board.IsInRange)
			{
				Close();
				throw new LinkLostException("Board " + board.Name + " is out of reach");
			}

			string answer = board.Handle(Encoding.UTF8.GetString(data), out bool restart);
			answers.Add(Encoding.UTF8.GetBytes(answer));
			if (restart)
				board.RestartBluetoothService();
		}

		/// <summary>
		/// Receives the next answer, waiting up to the given time.
		/// </summary>
		/// <returns>The answer, or null if none came in time.</returns>
		/// <exception cref="LinkLostException">If no answer is pending and the session is closed.</exception>
		public byte[] Receive(int timeoutMilliseconds)
		{
			if (!open && answers.Count == 0)
				throw new LinkLostException("Session with " + board.Name + " is closed");

			return answers.TryTake(out byte[] answer, timeoutMilliseconds) ? answer : null;
		}

		/// <summary>
		/// Closes the session.
		/// </summary>
		public void Close()
		{
			open = false;
			board.SessionClosed(this);
		}
	}
}
