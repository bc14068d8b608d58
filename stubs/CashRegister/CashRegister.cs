// Stand-in for the cash register device: the COM component (coclass) behind the CASHIERSLib type
// library, which drives the register and is not available here. It keeps what a caller of the
// interop needs from that component: one connection point for the source interface
// ICashRegisterEvent, which advises sinks under cookies, unadvises them by cookie, and calls every
// advised sink when the register raises an event. Where the real register raises its events from
// the device, a caller of this stand-in raises them with Raise. It is compiled into
// Interop.CASHIERSLib (beside the internal event provider), as a real interop's coclass would be,
// and exposes its events (ICashRegisterEvent_Event) through ICashRegisterEvent_EventProvider.

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CASHIERSLib
{
	public class CashRegisterClass : IConnectionPointContainer, ICashRegisterEvent_Event
	{
		// CONNECT_E_NOCONNECTION: no connection point for that interface, or no sink with that cookie.
		internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		// CONNECT_E_CANNOTCONNECT: the sink does not implement the source interface.
		internal const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

		private readonly CashRegisterEventPoint eventPoint;
		private readonly ICashRegisterEvent_EventProvider eventProvider;

		public CashRegisterClass()
		{
			eventPoint = new CashRegisterEventPoint(this);
			eventProvider = new ICashRegisterEvent_EventProvider(this);
		}

		/// <summary>
		/// Raises the event named after a method of ICashRegisterEvent (for example "Total") with
		/// its arguments, calling that method on every advised sink in the order they were advised.
		/// </summary>
		public void Raise(string eventName, params object[] args)
		{
			eventPoint.Raise(eventName, args);
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(ICashRegisterEvent).GUID)
			{
				throw new COMException("The cash register has no connection point for " + riid.ToString("B") + ".", CONNECT_E_NOCONNECTION);
			}
			ppCP = eventPoint;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			// Not called by the event provider, which asks for its point by IID.
			throw new NotImplementedException();
		}

		public event ICashRegisterEvent_ProductSoldEventHandler ProductSold
		{
			add { eventProvider.ProductSold += value; }
			remove { eventProvider.ProductSold -= value; }
		}

		public event ICashRegisterEvent_GetProductEventHandler GetProduct
		{
			add { eventProvider.GetProduct += value; }
			remove { eventProvider.GetProduct -= value; }
		}

		public event ICashRegisterEvent_TotalEventHandler Total
		{
			add { eventProvider.Total += value; }
			remove { eventProvider.Total -= value; }
		}

		public event ICashRegisterEvent_DiscountEventHandler Discount
		{
			add { eventProvider.Discount += value; }
			remove { eventProvider.Discount -= value; }
		}

		public event ICashRegisterEvent_CommunicationOnEventHandler CommunicationOn
		{
			add { eventProvider.CommunicationOn += value; }
			remove { eventProvider.CommunicationOn -= value; }
		}

		public event ICashRegisterEvent_CommunicationOffEventHandler CommunicationOff
		{
			add { eventProvider.CommunicationOff += value; }
			remove { eventProvider.CommunicationOff -= value; }
		}

		public event ICashRegisterEvent_OpenReceiptEventHandler OpenReceipt
		{
			add { eventProvider.OpenReceipt += value; }
			remove { eventProvider.OpenReceipt -= value; }
		}

		public event ICashRegisterEvent_CancelReceiptEventHandler CancelReceipt
		{
			add { eventProvider.CancelReceipt += value; }
			remove { eventProvider.CancelReceipt -= value; }
		}

		public event ICashRegisterEvent_SubtotalEventHandler Subtotal
		{
			add { eventProvider.Subtotal += value; }
			remove { eventProvider.Subtotal -= value; }
		}

		public event ICashRegisterEvent_NewClientEventHandler NewClient
		{
			add { eventProvider.NewClient += value; }
			remove { eventProvider.NewClient -= value; }
		}

		public event ICashRegisterEvent_FunctionKeyPressedEventHandler FunctionKeyPressed
		{
			add { eventProvider.FunctionKeyPressed += value; }
			remove { eventProvider.FunctionKeyPressed -= value; }
		}
	}

	/// <summary>
	/// The register's connection point for ICashRegisterEvent.
	/// </summary>
	internal class CashRegisterEventPoint : IConnectionPoint
	{
		private readonly CashRegisterClass container;
		// Advised sinks by cookie; sorted, so sinks are called in the order they were advised.
		private readonly SortedDictionary<int, ICashRegisterEvent> sinks = new SortedDictionary<int, ICashRegisterEvent>();
		private int lastCookie;

		internal CashRegisterEventPoint(CashRegisterClass container)
		{
			this.container = container;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			ICashRegisterEvent sink = pUnkSink as ICashRegisterEvent;
			if (sink == null)
			{
				throw new COMException("The sink does not implement ICashRegisterEvent.", CashRegisterClass.CONNECT_E_CANNOTCONNECT);
			}
			lock (sinks)
			{
				lastCookie++;
				sinks.Add(lastCookie, sink);
				pdwCookie = lastCookie;
			}
		}

		public void Unadvise(int dwCookie)
		{
			lock (sinks)
			{
				if (!sinks.Remove(dwCookie))
				{
					throw new COMException("No sink is advised with cookie " + dwCookie + ".", CashRegisterClass.CONNECT_E_NOCONNECTION);
				}
			}
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(ICashRegisterEvent).GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = container;
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			// Not called by the event provider, which keeps its own cookies.
			throw new NotImplementedException();
		}

		internal void Raise(string eventName, object[] args)
		{
			MethodInfo method = typeof(ICashRegisterEvent).GetMethod(eventName);
			if (method == null)
			{
				throw new ArgumentException("ICashRegisterEvent has no event " + eventName + ".", "eventName");
			}
			// A handler may unadvise sinks while it runs, so the calls run over a copy, and a sink
			// unadvised meanwhile is skipped.
			List<ICashRegisterEvent> advised;
			lock (sinks)
			{
				advised = new List<ICashRegisterEvent>(sinks.Values);
			}
			foreach (ICashRegisterEvent sink in advised)
			{
				lock (sinks)
				{
					if (!sinks.ContainsValue(sink))
					{
						continue;
					}
				}
				try
				{
					method.Invoke(sink, args);
				}
				catch (TargetInvocationException ex)
				{
					// The handler's own exception, not the reflection wrapper.
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				}
			}
		}
	}
}
