/*
 * Bridges a COM object's connection-point events to .NET handlers for the OnReceiveGLogData event.
 * Adding a handler finds the connection point on first use, advises a new sink helper and keeps it
 * with its cookie. Removing a handler unadvises the matching helper and, if it was the last one,
 * releases the connection point so the next add runs Init again. Both paths lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace FKRealSvrLib
{
	internal sealed partial class _DFKRealSvrEvents_EventProvider : _DFKRealSvrEvents_Event, IDisposable
	{

		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler; it is null until Init runs and becomes null
		/// again after the last handler is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		public void add_OnReceiveGLogData(_DFKRealSvrEvents_OnReceiveGLogDataEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				_DFKRealSvrEvents_SinkHelper EventSinkHelper = new _DFKRealSvrEvents_SinkHelper();
				int cookie = 0;

				// Advise fills in the cookie that Unadvise needs later; the helper is stored only
				// after Advise returns.
				m_ConnectionPoint.Advise(EventSinkHelper, out cookie);

				EventSinkHelper.m_dwCookie = cookie;
				EventSinkHelper.m_OnReceiveGLogDataDelegate = handler;
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
		}

		public void remove_OnReceiveGLogData(_DFKRealSvrEvents_OnReceiveGLogDataEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
					return;
		
				// Count is read before RemoveAt, so count == 1 means the helper being removed was
				// the only one.
				int count = m_aEventSinkHelpers.Count;

				for (int index = 0; index < count; index++)
				{
					_DFKRealSvrEvents_SinkHelper EventSinkHelper = (_DFKRealSvrEvents_SinkHelper)m_aEventSinkHelpers[index];
 
					// Only the first helper whose delegate equals the handler is removed, so a
					// handler added twice needs two removes.
					if (EventSinkHelper.m_OnReceiveGLogDataDelegate != null &&
					    EventSinkHelper.m_OnReceiveGLogDataDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public _DFKRealSvrEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}

		private void Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			// Interface id of the event source, built from a fixed byte array.
			Guid tempGuid = new Guid(new byte[] { 0xcb, 0x18, 0x9c, 0xf6, 0xaa, 0x29, 0xb4, 0x48, 0x8a, 0xf2, 0x51, 0xfb, 0xe5, 0x69, 0x87, 0xcc });
			m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);

			m_ConnectionPoint = tempConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
	}
}
