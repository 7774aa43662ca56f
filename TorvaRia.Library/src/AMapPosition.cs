/*
 * Read-only description of one symbol-table section: start, byte length, I/O group, per-dimension
 * array sizes and a context string. AMap reads Length and ArraySizes to size and index section
 * buffers.
 */
namespace TorvaRia
{
	public class AMapPosition
	{
		private int fStart;
		private int fLength;
		private IoGroup fIoGroup;
		private int[] fArraySizes;
		private string fContext;

		public AMapPosition( int start, int length, IoGroup ioGroup, int[] arraySizes, string context )
		{
			fStart = start;
			fLength = length;
			fIoGroup = ioGroup;
			fArraySizes = arraySizes;
			fContext = context;
		}

		public int Length
		{
			get { return fLength; }
		}

		public int Start
		{
			get { return fStart; }
		}

		public IoGroup IoGroup
		{
			get { return fIoGroup; }
		}

		public int[] ArraySizes
		{
			// Returns a copy, so callers can replace or edit it without changing the stored sizes.
			get { return (int[])fArraySizes.Clone(); }
		}

		public string Context
		{
			get { return fContext; }
		}
	}
}
