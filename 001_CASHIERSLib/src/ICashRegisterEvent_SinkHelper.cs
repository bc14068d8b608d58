/*
 * Relays the cash register component's COM event calls to managed delegates. A provider creates a
 * sink, stores a delegate in it, advises it with the component and keeps the returned cookie. Each
 * interface method then hands its arguments unchanged to its own delegate field, or returns at
 * once when that field is null. A sink holds no other state, so advising and unadvising, and
 * therefore its lifetime, are up to the provider.
 */
namespace CASHIERSLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Sink for COM Event Interface ICashRegisterEvent. The provider advises one sink per
    /// subscribed handler; the component calls the sink's method, and the sink passes the call on
    /// to the one delegate it carries. The other delegate fields stay null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICashRegisterEvent_SinkHelper : ICashRegisterEvent {
        
        /// <summary>
        /// The cookie Advise returned for this sink; the provider passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each method below reads only its own field. A null field turns that event into a no-op
        /// for this sink.
        /// </summary>
        public ICashRegisterEvent_ProductSoldEventHandler m_ProductSoldDelegate;
        
        public ICashRegisterEvent_GetProductEventHandler m_GetProductDelegate;
        
        public ICashRegisterEvent_TotalEventHandler m_TotalDelegate;
        
        public ICashRegisterEvent_DiscountEventHandler m_DiscountDelegate;
        
        public ICashRegisterEvent_CommunicationOnEventHandler m_CommunicationOnDelegate;
        
        public ICashRegisterEvent_CommunicationOffEventHandler m_CommunicationOffDelegate;
        
        public ICashRegisterEvent_OpenReceiptEventHandler m_OpenReceiptDelegate;
        
        public ICashRegisterEvent_CancelReceiptEventHandler m_CancelReceiptDelegate;
        
        public ICashRegisterEvent_SubtotalEventHandler m_SubtotalDelegate;
        
        public ICashRegisterEvent_NewClientEventHandler m_NewClientDelegate;
        
        public ICashRegisterEvent_FunctionKeyPressedEventHandler m_FunctionKeyPressedDelegate;
        
        /// <summary>
        /// Internal, so only code in this assembly creates sinks. Every field starts at zero or
        /// null, so a new sink forwards nothing until a delegate is stored.
        /// </summary>
        internal ICashRegisterEvent_SinkHelper() {
            m_dwCookie = 0;
            m_ProductSoldDelegate = null;
            m_GetProductDelegate = null;
            m_TotalDelegate = null;
            m_DiscountDelegate = null;
            m_CommunicationOnDelegate = null;
            m_CommunicationOffDelegate = null;
            m_OpenReceiptDelegate = null;
            m_CancelReceiptDelegate = null;
            m_SubtotalDelegate = null;
            m_NewClientDelegate = null;
            m_FunctionKeyPressedDelegate = null;
        }
        
        /// <summary>
        /// ID, quantity and price pass through exactly as received, with no checks here.
        /// </summary>
        public void ProductSold(int ProductID, double Quantity, double Price) {
            // A null field means this sink does not serve this event. The call returns without
            // error to the component.
            if ((m_ProductSoldDelegate != null)) {
                m_ProductSoldDelegate(ProductID, Quantity, Price);
            }
        }
        
        public void GetProduct(int ProductID) {
            if ((m_GetProductDelegate != null)) {
                m_GetProductDelegate(ProductID);
            }
        }
        
        /// <summary>
        /// Receipt data arrives as the component sent it, including the date as a string. Nothing
        /// is parsed or converted here.
        /// </summary>
        public void Total(int ReceiptNumb, string ReceiptDate, int Invoice, int NumberOfItems, double TotalAmount, int PaymentMethod) {
            if ((m_TotalDelegate != null)) {
                m_TotalDelegate(ReceiptNumb, ReceiptDate, Invoice, NumberOfItems, TotalAmount, PaymentMethod);
            }
        }
        
        public void Discount(double perc, double amount, int Receipt) {
            if ((m_DiscountDelegate != null)) {
                m_DiscountDelegate(perc, amount, Receipt);
            }
        }
        
        /// <summary>
        /// The parameterless events, down to NewClient, follow the same null-checked forwarding.
        /// </summary>
        public void CommunicationOn() {
            if ((m_CommunicationOnDelegate != null)) {
                m_CommunicationOnDelegate();
            }
        }
        
        public void CommunicationOff() {
            if ((m_CommunicationOffDelegate != null)) {
                m_CommunicationOffDelegate();
            }
        }
        
        public void OpenReceipt() {
            if ((m_OpenReceiptDelegate != null)) {
                m_OpenReceiptDelegate();
            }
        }
        
        public void CancelReceipt() {
            if ((m_CancelReceiptDelegate != null)) {
                m_CancelReceiptDelegate();
            }
        }
        
        public void Subtotal() {
            if ((m_SubtotalDelegate != null)) {
                m_SubtotalDelegate();
            }
        }
        
        public void NewClient() {
            if ((m_NewClientDelegate != null)) {
                m_NewClientDelegate();
            }
        }
        
        public void FunctionKeyPressed(int KeyID) {
            if ((m_FunctionKeyPressedDelegate != null)) {
                m_FunctionKeyPressedDelegate(KeyID);
            }
        }
    }
}
