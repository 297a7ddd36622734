/*
 * Defines the event data the value bar sends: which kind of event occurred and which of its three
 * marks it concerns.
 */
using System;

namespace Belrino
{
	public enum NvbEvent { Changing, Changed, Resetting }

	public enum NvbMark { Low, Mid, High }

	public delegate void NvbEventHandler(object sender, NvbEventArgs e);

	public class NvbEventArgs : System.EventArgs
	{
		private NvbEvent _event;
		private NvbMark _mark;
		
		public NvbEventArgs(NvbEvent ev, NvbMark mark)
		{
			_event = ev; _mark = mark;
		}
		/// <summary>
		/// Maps the control's mark index, 1 to Mid and 2 to High; any other index yields Low.
		/// </summary>
		public NvbEventArgs(NvbEvent ev, int markIndex)
		{
			_event = ev; _mark = NvbMark.Low;
			if(markIndex == 1) _mark = NvbMark.Mid;
			else if(markIndex == 2) _mark = NvbMark.High;
		}
		
		public NvbEvent Event { get { return _event; } set {_event =value;} }
		public NvbMark Mark { get { return _mark; } set {_mark =value;} }
	}
}
