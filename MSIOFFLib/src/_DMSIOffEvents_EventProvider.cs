/*
 * Links .NET event subscriptions to a COM object's connection point for _DMSIOffEvents. The
 * constructor only stores the container, so Init must run before the connection point or sink list
 * is used.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MSIOFFLib
{
	
	// Wrapper class implementing '_DMSIOffEvents_Event' interface
	internal sealed partial class _DMSIOffEvents_EventProvider : MSIOFFLib._DMSIOffEvents_Event, IDisposable
	{
		// Fields
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		// Methods
		private void Init()
		{
			IConnectionPoint ppCP;
			Guid riid = typeof(_DMSIOffEvents).GUID;
			// Looks up the connection point by the event interface's GUID.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			this.m_ConnectionPoint = ppCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		public _DMSIOffEvents_EventProvider(object RCWThis)
		{
			// The cast throws if the object lacks IConnectionPointContainer.
			this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWThis;
		}

		public void Dispose()
		{
			// C# cannot call Finalize directly, so it is invoked through reflection.
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
