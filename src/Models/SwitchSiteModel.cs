/*
 * Fetches the list of sites from the web service as rows with site and siteDesc keys. The call
 * sits in a retry loop inside ConsumeWebService. A WebException or SocketException on the first
 * attempt allows one more try. A second such failure, a SOAP fault, or any other exception is
 * reported through the view and ends the loop. The list is returned in every case and is empty
 * when nothing was fetched.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using daldania.Helpers;
using daldania.Properties;
using daldania.Views;
using daldania.WebService;

namespace daldania.Models
{
    internal class SwitchSiteModel : BaseModel, ISwitchSiteModel
    {
        public SwitchSiteModel(BaseView view)
            : base(view)
        {
        }

        public List<SortedList<string, string>> Sites()
        {
            return (List<SortedList<string, string>>)ConsumeWebService(delegate
            {
                List<SortedList<string, string>> list = new List<SortedList<string, string>>();
                bool done = false;
                bool firstAttempt = true;
                while (!done)
                {
                    try
                    {
                        XmlElementAttribute element = new XmlElementAttribute();
                        SITE_ITEM_LIST siteItemList = WebAccessProvider.Instance.Service.get_site_items(element);
                        // Recreated on each attempt, so a retry starts from an empty list.
                        list = new List<SortedList<string, string>>();
                        // A response without SITE_ITEM yields an empty list rather than an error.
                        if (siteItemList.SITE_ITEM != null)
                        {
                            SortedList<string, string> item;
                            foreach (SITE_ITEM_LISTSITE_ITEM siteItem in siteItemList.SITE_ITEM)
                            {
                                item = new SortedList<string, string>
                                {
                                    { "site", siteItem.CONTRACT },
                                    { "siteDesc", siteItem.CONTRACT_DESC }
                                };
                                list.Add(item);
                            }
                        }
                        done = true;
                    }
                    catch (SoapException ex)
                    {
                        // The fault detail's inner XML, or null when there is no detail, becomes
                        // the message; SOAP faults are not retried.
                        view.Notify(Configuration.IFSSoapError(ex.Detail?.InnerXml), Const.NOTIFY_ERROR);
                        done = true;
                    }
                    catch (WebException)
                    {
                        if (firstAttempt)
                        {
                            done = false;
                            firstAttempt = false;
                        }
                        else
                        {
                            view.Notify(Configuration.GetStringResource("ERROR_Connection"), Const.NOTIFY_ERROR);
                            done = true;
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (firstAttempt)
                        {
                            done = false;
                            firstAttempt = false;
                        }
                        else
                        {
                            // A second socket failure is shown only if the view has no
                            // notification set already.
                            if (view.Notification == null)
                            {
                                view.Notify(ex.Message, Const.NOTIFY_ERROR);
                            }
                            done = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        view.Notify(ex.Message, Const.NOTIFY_ERROR);
                        done = true;
                    }
                }
                return list;
            });
        }
    }
}
