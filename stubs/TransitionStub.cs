// Stand-in for the host's transition (see README and StubBackend.cs): the linear wipe's angle
// and feather that the TransLabPP page edits, both 0 at first.
using System;
using Belrino.Transitions;

namespace Belrino.Stubs
{
	public class TransitionStub : StubBackend<TRANSLABPROPS>, ITransLabBackend
	{
		public void GetProps(out TRANSLABPROPS props) { Get(out props); }
		public void PutProps(ref TRANSLABPROPS props) { Put(ref props); }
		public void OnPropertyPageActivated(IntPtr wnd) { Activated(wnd); }
		public void OnPropertyPageDeactivated(IntPtr wnd) { Deactivated(wnd); }
	}
}
