/*
 * Contract for one SDO transfer of an object-dictionary entry, exchanging raw CAN payloads through
 * SendMessage and ReceiveMessage while reporting progress, state and abort code.
 */
using System;
using System.IO;

namespace SdoTransfers
{
	internal interface ISdoTransfer : IDisposable
	{
		byte Progress
		{
			get;
		}

		FrameState State
		{
			get;
		}

		long AbortCode
		{
			get;
		}

		bool StreamingMode
		{
			get;
		}

		int Index
		{
			get;
		}

		byte SubIndex
		{
			get;
		}

		Stream DataStream
		{
			get;
		}

		bool Poll();

		bool RequestSend
		{
			get;
		}

		byte[] SendMessage();

		void ReceiveMessage(byte[] message);

		void Abort(FrameState state, long abortCode);

		byte[] GetData();
	}
}
