/*
 * Declares the managed side of a COM cash register component's event contract: a serial
 * flow-control enum, one delegate per event, the dispatch source interface the component calls,
 * and the event interface .NET code subscribes to. ComEventInterface ties that event interface to
 * the source interface and its provider type, so a handler added to an event receives the matching
 * DispId call from the component.
 */
using System;
using System.Runtime.InteropServices;

namespace CASHIERSLib
{
	/// <summary>
	/// Values start at 1, so default(FlowControlChoice), which is 0, matches no named member.
	/// </summary>
	[Guid("4BE82E7C-3803-40F4-88A5-52644249D8F3")]
	public enum FlowControlChoice
	{
		XonXoff = 1,
		Hardware = 2,
		FlowControlNone = 3,
	}

	/// <summary>
	/// ComVisible(false) keeps these delegates out of any type library exported from this assembly,
	/// because only managed subscribers use them.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICashRegisterEvent_CancelReceiptEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_CommunicationOffEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_CommunicationOnEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_DiscountEventHandler([In]double perc,[In]double amount,[In]int Receipt);

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_FunctionKeyPressedEventHandler([In]int KeyID);

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_GetProductEventHandler([In]int ProductID);

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_NewClientEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_OpenReceiptEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_ProductSoldEventHandler([In]int ProductID,[In]double Quantity,[In]double Price);

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_SubtotalEventHandler();

	/// <summary>
	/// ReceiptDate arrives as a BSTR and is marshaled to a .NET string before the handler sees it.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICashRegisterEvent_TotalEventHandler([In]int ReceiptNumb,[In][MarshalAs(UnmanagedType.BStr)] string ReceiptDate,[In]int Invoice,[In]int NumberOfItems,[In]double TotalAmount,[In]int PaymentMethod);

	/// <summary>
	/// The component's source (outgoing) interface: the component calls these methods on every
	/// sink advised on its connection point. Its IID is the one the event provider asks the
	/// container for.
	/// </summary>
	[ComImport]
	[Guid("42A1405D-78E6-4811-9D5E-DFC868FF58B1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ICashRegisterEvent
	{
		/// <summary>
		/// The component calls sink methods through IDispatch by these DispIds, so each number must
		/// stay equal to the one the component uses for that event.
		/// </summary>
		[DispId(1)]
		void ProductSold([In]int ProductID,[In]double Quantity,[In]double Price);

		[DispId(2)]
		void GetProduct([In]int ProductID);

		[DispId(3)]
		void Total([In]int ReceiptNumb,[In][MarshalAs(UnmanagedType.BStr)] string ReceiptDate,[In]int Invoice,[In]int NumberOfItems,[In]double TotalAmount,[In]int PaymentMethod);

		[DispId(4)]
		void Discount([In]double perc,[In]double amount,[In]int Receipt);

		[DispId(5)]
		void CommunicationOn();

		[DispId(6)]
		void CommunicationOff();

		[DispId(7)]
		void OpenReceipt();

		[DispId(8)]
		void CancelReceipt();

		[DispId(9)]
		void Subtotal();

		[DispId(10)]
		void NewClient();

		[DispId(11)]
		void FunctionKeyPressed([In]int KeyID);
	}

	/// <summary>
	/// The managed view of the source interface: one event per method. The runtime (and a
	/// coclass) serves these events through ICashRegisterEvent_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(ICashRegisterEvent), typeof(ICashRegisterEvent_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface ICashRegisterEvent_Event
	{
		/// <summary>
		/// Each event's delegate has the same parameters as the ICashRegisterEvent method of the
		/// same name, so a handler gets the arguments the component passes to that method.
		/// </summary>
		event ICashRegisterEvent_ProductSoldEventHandler ProductSold;

		event ICashRegisterEvent_GetProductEventHandler GetProduct;

		event ICashRegisterEvent_TotalEventHandler Total;

		event ICashRegisterEvent_DiscountEventHandler Discount;

		event ICashRegisterEvent_CommunicationOnEventHandler CommunicationOn;

		event ICashRegisterEvent_CommunicationOffEventHandler CommunicationOff;

		event ICashRegisterEvent_OpenReceiptEventHandler OpenReceipt;

		event ICashRegisterEvent_CancelReceiptEventHandler CancelReceipt;

		event ICashRegisterEvent_SubtotalEventHandler Subtotal;

		event ICashRegisterEvent_NewClientEventHandler NewClient;

		event ICashRegisterEvent_FunctionKeyPressedEventHandler FunctionKeyPressed;
	}
}
