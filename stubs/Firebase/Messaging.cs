// Part of the stand-in for Firebase (not Firebase itself): push messaging. The events can be subscribed
// to, but nothing here receives pushes, so they are never raised by themselves.
using System;

namespace Firebase.Messaging
{
	public class FirebaseMessage
	{
		public string From { get; set; }
	}

	public class TokenReceivedEventArgs : EventArgs
	{
		public string Token { get; private set; }
	}

	public class MessageReceivedEventArgs : EventArgs
	{
		public FirebaseMessage Message { get; private set; }
	}

	public static class FirebaseMessaging
	{
		static EventHandler<TokenReceivedEventArgs> tokenReceived;
		static EventHandler<MessageReceivedEventArgs> messageReceived;

		public static event EventHandler<TokenReceivedEventArgs> TokenReceived
		{
			add { tokenReceived += value; }
			remove { tokenReceived -= value; }
		}

		public static event EventHandler<MessageReceivedEventArgs> MessageReceived
		{
			add { messageReceived += value; }
			remove { messageReceived -= value; }
		}
	}
}
