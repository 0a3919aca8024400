/*
 * Keeps two pools of reusable in and out streams: Get pops a pooled stream or creates a new one,
 * and Put empties the stream and pushes it back.
 */
namespace Fenralia.Platform.Core
{
	public static class InOutStreamPool
	{
		/// <summary>
		/// Replaces both stacks, dropping pooled streams; streams still held by callers go into the
		/// new stacks when put back.
		/// </summary>
		public static void Clear()
		{
			mInStreams = new ConcurrentStack<InOutStream.InStream>();
			mOutStreams = new ConcurrentStack<InOutStream.OutStream>();
		}

		public static InOutStream.InStream GetInStream()
		{
			InOutStream.InStream stream;

			if (mInStreams.TryPop(out stream))
			{
				return stream;
			}

			return new InOutStream.InStream();
		}

		public static InOutStream.OutStream GetOutStream()
		{
			InOutStream.OutStream stream;

			if (mOutStreams.TryPop(out stream))
			{
				return stream;
			}

			return new InOutStream.OutStream();
		}

		public static void PutInStream(InOutStream.InStream stream)
		{
			// Position and length are reset, so the stream comes out of the pool empty.
			stream.Position = 0;
			stream.SetLength(0);
			mInStreams.Push(stream);
		}

		public static void PutOutStream(InOutStream.OutStream stream)
		{
			// Same reset as for in-streams, so a reused out-stream starts empty.
			stream.Position = 0;
			stream.SetLength(0);
			mOutStreams.Push(stream);
		}

		private static ConcurrentStack<InOutStream.InStream> mInStreams = new ConcurrentStack<InOutStream.InStream>();

		private static ConcurrentStack<InOutStream.OutStream> mOutStreams = new ConcurrentStack<InOutStream.OutStream>();
	}
}
