using System;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using daldania.Helpers;
using daldania.Views;

namespace daldania.Models
{
    /// <summary>
    /// A service call run by ConsumeWebService; it returns whatever the model needs from the reply.
    /// </summary>
    public delegate object WebServiceCall();

    /// <summary>
    /// Base for models; the view receives the notification of any failed service call.
    /// </summary>
    public abstract class BaseModel
    {
        protected BaseView view;

        protected BaseModel(BaseView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Runs the call and returns its result. When it throws, the view is notified (a SOAP fault
        /// by its error detail, a connection failure by ERROR_Connection, anything else by its
        /// message) and null is returned.
        /// </summary>
        protected object ConsumeWebService(WebServiceCall call)
        {
            try
            {
                return call();
            }
            catch (SoapException ex)
            {
                view.Notify(Configuration.IFSSoapError(ex.Detail?.InnerXml), Const.NOTIFY_ERROR);
            }
            catch (Exception ex)
            {
                view.Notify(ex is WebException || ex is SocketException ? Configuration.GetStringResource("ERROR_Connection") : ex.Message, Const.NOTIFY_ERROR);
            }
            return null;
        }
    }
}
