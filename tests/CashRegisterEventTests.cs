/*
 * Tests of CashRegisterClass's COM events from the .NET side. Raise must reach the delegates added
 * through ICashRegisterEvent_Event with their arguments in order. The event provider must share
 * one connection point across subscriptions, advise once per handler and give up the connection
 * point when the last handler is removed. The second test builds the provider the interop
 * attribute names, hands it a RecordingContainer instead of a real COM object and counts its
 * lookups, advises and unadvises.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using CASHIERSLib;
using Xunit;

namespace Tests
{
	public class CashRegisterEventTests
	{
		[Fact]
		public void RaisedEventReachesItsHandlerWithItsArguments()
		{
			CashRegisterClass register = new CashRegisterClass();
			ICashRegisterEvent_Event events = register;
			List<string> received = new List<string>();
			events.Total += delegate(int ReceiptNumb, string ReceiptDate, int Invoice, int NumberOfItems, double TotalAmount, int PaymentMethod)
			{
				received.Add("Total " + ReceiptNumb + " " + ReceiptDate + " " + Invoice + " " + NumberOfItems + " " + TotalAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + PaymentMethod);
			};
			events.FunctionKeyPressed += delegate(int KeyID) { received.Add("Key " + KeyID); };

			// The arguments follow the Total delegate's order: receipt number, date, invoice, item
			// count, amount and payment method.
			register.Raise("Total", 17, "2024-05-17", 1, 3, 12.5, 2);

			Assert.Equal(new[] { "Total 17 2024-05-17 1 3 12.5 2" }, received);

			register.Raise("FunctionKeyPressed", 4);

			Assert.Equal(new[] { "Total 17 2024-05-17 1 3 12.5 2", "Key 4" }, received);
		}

		[Fact]
		public void RemovingTheLastHandlerReleasesTheConnection()
		{
			RecordingContainer container = new RecordingContainer();
			// The provider the runtime would use for a COM object's events, found the same way.
			Type providerType = ((ComEventInterfaceAttribute)typeof(ICashRegisterEvent_Event)
				.GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0]).EventProvider;
			// The provider's constructor takes the object whose connection points it uses; here
			// that is the recording container.
			ICashRegisterEvent_Event events = (ICashRegisterEvent_Event)Activator.CreateInstance(providerType, container);
			ICashRegisterEvent_SubtotalEventHandler first = delegate { };
			ICashRegisterEvent_DiscountEventHandler second = delegate { };

			events.Subtotal += first;
			events.Discount += second;
			// Two different events cost only one FindConnectionPoint, because the provider keeps
			// the point it found; each handler still gets its own Advise, with cookies 1 and 2.
			Assert.Equal(1, container.Lookups);
			Assert.Equal(2, container.Advised.Count);

			events.Subtotal -= first;
			// Removing one handler unadvises only its own cookie, 1.
			Assert.Equal(new[] { 1 }, container.Unadvised);

			events.Discount -= second;
			Assert.Equal(new[] { 1, 2 }, container.Unadvised);
			Assert.Empty(container.Advised);

			// The connection point was let go, so a new subscription looks it up again.
			events.Subtotal += first;
			// After the last handler was removed, adding one again looks up the point a second
			// time and advises with cookie 3.
			Assert.Equal(2, container.Lookups);
			Assert.Single(container.Advised);
		}

		/// <summary>
		/// Acts as both the container and its only connection point. Cookies count up from 1 and
		/// are never reused. The members the tests do not need throw, so any call to them fails the
		/// test.
		/// </summary>
		private class RecordingContainer : IConnectionPointContainer, IConnectionPoint
		{
			public int Lookups;
			public readonly Dictionary<int, object> Advised = new Dictionary<int, object>();
			public readonly List<int> Unadvised = new List<int>();
			private int lastCookie;

			public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
			{
				// Any lookup other than for ICashRegisterEvent's GUID fails the test.
				Assert.Equal(typeof(ICashRegisterEvent).GUID, riid);
				Lookups++;
				ppCP = this;
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				pdwCookie = ++lastCookie;
				Advised.Add(pdwCookie, pUnkSink);
			}

			public void Unadvise(int dwCookie)
			{
				// Remove returns false for a cookie never given out or already unadvised, so a
				// double unadvise fails here.
				Assert.True(Advised.Remove(dwCookie));
				Unadvised.Add(dwCookie);
			}

			public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
			public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
			public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
		}
	}
}
