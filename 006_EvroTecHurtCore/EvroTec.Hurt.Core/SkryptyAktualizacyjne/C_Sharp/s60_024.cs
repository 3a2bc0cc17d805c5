/*
 * Rewrites Liquid templates stored in the database. One run opens a single transaction, patches
 * the dynamic parameters of content controls, then the names of content pages, and commits at the
 * end. For each control type in ControlFieldValues, the rows of dbo.TrescKolumna are read and
 * their ParametryDynamiczne are deserialized from JSV into a dictionary. Each listed field whose
 * text matches a known old template is swapped for its new template, where a match means equal
 * after whitespace removal with case ignored, and changed rows are serialized and written back.
 * PageNames drives the same match-and-replace on the Nazwa column of dbo.Tresc rows picked by
 * Symbol. GetEntity and ExecuteUpdateCommand are the shared read and write paths; both use the
 * transaction from Uruchom, and a failing UPDATE rolls it back before the exception leaves.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Collections.Generic;
using ServiceStack.Text.Jsv;
using System.Data.Common;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// The class keeps no instance state. At run time it reads only the two static tables and the
    /// rows fetched inside the transaction that Uruchom passes down. Calling Uruchom again re-reads
    /// the database and matches against whatever the rows hold by then.
    /// </summary>
    public class s60_024 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Selects Id and the JSV parameter text of each control whose TypWlasciwy contains {0}
        /// anywhere, because of the % wildcards on both sides. A stored type with extra text before
        /// or after the class name therefore matches, as would a longer type name that contains
        /// this one. GetEntity fills {0} with the type name after doubling its single quotes. It
        /// reads Id as an int at index 0 and the text at index 1, so the column order here must
        /// stay as written.
        /// </summary>
        private static readonly string GetControlsByTypeQuery = @"SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        /// <summary>
        /// Writes the re-serialized parameter string back to one control. {0} is the JSV text with
        /// single quotes doubled by ExecuteUpdateCommand, and {1} is the integer Id taken from the
        /// earlier select, so only the row that was read is changed.
        /// </summary>
        private static readonly string UpdateControlCommand = @"UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";
        /// <summary>
        /// Has the same shape as the control query, but Symbol is compared with = rather than LIKE.
        /// Only pages whose symbol equals the PageNames key come back, with Id at index 0 and the
        /// current Nazwa at index 1.
        /// </summary>
        private static readonly string GetPageByQuery = @"SELECT Id, Nazwa FROM dbo.Tresc WHERE Symbol = '{0}'";
        /// <summary>
        /// Replaces the stored Nazwa of a single page. ExecuteUpdateCommand fills it with the new
        /// name template, quotes doubled, and the page Id returned by GetPageByQuery.
        /// </summary>
        private static readonly string UpdatePageCommand = @"UPDATE dbo.Tresc SET Nazwa = '{0}' WHERE Id = {1}";

        /// <summary>
        /// A three-level lookup. The outer key is the text searched for in TypWlasciwy, the middle
        /// key is a field name inside a control's deserialized parameters, and the inner dictionary
        /// maps each old template to its replacement. Several inner dictionaries hold more than one
        /// old template, so different stored variants of one field are all brought to the same
        /// target. The replacements drop "!= null" and "== null" comparisons, test the value itself
        /// in if/unless instead, and wrap most outputs in their own if. Because matching strips
        /// whitespace first, one ProductOptionFormat key written with its spaces already removed
        /// behaves like any other key.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> ControlFieldValues =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>
            {
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.DocumentPreviewControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                            "LiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "<div class=\"d-flex flex-column d-sm-inline d-md-block\">{% if Document.ReorderUrl != null %} <button class=\"btn btn-outline-primary mb-2 mb-sm-0\" type=\"button\" data-s-document-reorder=\"{{Document.ReorderUrl}}\"><i class=\"fas fa-retweet mr-1\"></i> Zamów ponownie</button> {% endif %} {% if Document.PaymentUrl != null and Document.StatusId == -100 %} <button class=\"btn btn-success mb-2 mb-sm-0\" type=\"button\" data-s-document-payment=\"{{Document.PaymentUrl}}\"><i class=\"fas fa-envelope-open-dollar mr-1\"></i> Zapłać</button> {% endif %}</div>\r\n<div class=\"d-flex flex-column d-sm-inline d-md-block mt-md-2\"><button class=\"btn btn-outline-secondary\" type=\"button\" data-s-print-div=\".modal-body #page-content, body:not(.modal-open) #page-content\"><i class=\"fas fa-print mr-1\"></i> Drukuj</button></div>",
                                    "<div class=\"d-flex flex-column d-sm-inline d-md-block\">{% if Document.ReorderUrl %} <button class=\"btn btn-outline-primary mb-2 mb-sm-0\" type=\"button\" data-s-document-reorder=\"{{ Document.ReorderUrl }}\"><i class=\"fas fa-retweet mr-1\"></i> Zamów ponownie</button> {% endif %} {% if Document.PaymentUrl and Document.StatusId == -100 %} <button class=\"btn btn-success mb-2 mb-sm-0\" type=\"button\" data-s-document-payment=\"{{ Document.PaymentUrl }}\"><i class=\"fas fa-envelope-open-dollar mr-1\"></i> Zapłać</button> {% endif %}</div>\r\n<div class=\"d-flex flex-column d-sm-inline d-md-block mt-md-2\"><button class=\"btn btn-outline-secondary\" type=\"button\" data-s-print-div=\".modal-body #page-content, body:not(.modal-open) #page-content\"><i class=\"fas fa-print mr-1\"></i> Drukuj</button></div>"
                                },
                                {
                                    "<h3 class=\"font-weight-bold\">Faktura {{ Document.RelatedOrderName | Append: \" *\" }} {{ Document.Name }} {{ Document.CustomOrderName | Prepend: \"* \" }}</h3>",
                                    "<h3 class=\"font-weight-bold\">Faktura {% if Document.RelatedOrderName %}{{ Document.RelatedOrderName | Append: \" *\" }}{% endif %} {% if Document.Name %}{{ Document.Name }}{% endif %} {% if Document.CustomOrderName %}{{ Document.CustomOrderName | Prepend: \"* \" }}{% endif %}</h3>"
                                },
                                {
                                    "<p class=\"mb-0 font-weight-bold\">{{ApplicationOwner.Name}}</p>\r\n<p class=\"mb-0\">NIP: {{ApplicationOwner.TaxNumber}}</p>\r\n<p class=\"mb-0\">{{ApplicationOwner.StreetNumber}}</p>\r\n<p class=\"mb-0\">{{ApplicationOwner.PostalCode}} {{ApplicationOwner.City}}</p>",
                                    "<p class=\"mb-0 font-weight-bold\">{% if ApplicationOwner.Name %}{{ ApplicationOwner.Name }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if ApplicationOwner.TaxNumber %}NIP: {{ ApplicationOwner.TaxNumber }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if ApplicationOwner.StreetNumber %}{{ ApplicationOwner.StreetNumber }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if ApplicationOwner.PostalCode %}{{ ApplicationOwner.PostalCode }}{% endif %} {% if ApplicationOwner.City %}{{ ApplicationOwner.City }}{% endif %}</p>"
                                },
                                {
                                    "<p class=\"mb-0 font-weight-bold\">{{Document.Payer.Name}}</p>\r\n<p class=\"mb-0\">NIP: {{Document.Payer.TaxNumber}}</p>",
                                    "<p class=\"mb-0 font-weight-bold\">{% if Document.Payer.Name %}{{ Document.Payer.Name }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if Document.Payer.TaxNumber %}NIP: {{ Document.Payer.TaxNumber }}{% endif %}</p>"
                                },
                                {
                                    "{% if Document.Payer.Id != Document.Receiver.Id %}\r\n<p class=\"mb-0 font-weight-bold\">{{Document.Receiver.Name}}</p>\r\n<p class=\"mb-0\">NIP: {{Document.Receiver.TaxNumber}}</p>\r\n{% endif %}",
                                    "{% if Document.Payer.Id and Document.Receiver.Id and Document.Payer.Id != Document.Receiver.Id %}\r\n<p class=\"mb-0 font-weight-bold\">{% if Document.Receiver.Name %}{{ Document.Receiver.Name }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if Document.Receiver.TaxNumber %}NIP: {{ Document.Receiver.TaxNumber }}{% endif %}</p>\r\n{% endif %}"
                                },
                                {
                                    "<div>{{ Document.CreationDate | Date: \"yyyy-MM-dd\" }}</div>",
                                    "<div>{% if Document.CreationDate %}{{ Document.CreationDate | Date: \"yyyy-MM-dd\" }}{% endif %}</div>"
                                },
                                {
                                    "{% if Document.PaymentName != null %}\r\n<div>{{ Document.PaymentName }}</div>\r\n{% endif %}",
                                    "{% if Document.PaymentName %}\r\n<div>{{ Document.PaymentName }}</div>\r\n{% endif %}"
                                },
                                {
                                    "{% if Document.PaymentDate != null %}\r\n<div>{{ Document.PaymentDate | Date: \"yyyy-MM-dd\" }}</div>\r\n{% endif %}",
                                    "{% if Document.PaymentDate %}\r\n<div>{{ Document.PaymentDate | Date: \"yyyy-MM-dd\" }}</div>\r\n{% endif %}"
                                },
                                {
                                    "{% if Document.Notes != null %}\r\n<pre class=\"mb-0\">{{Document.Notes}}</pre>\r\n{% endif %}",
                                    "{% if Document.Notes %}\r\n<pre class=\"mb-0\">{{ Document.Notes }}</pre>\r\n{% endif %}"
                                },
                                {
                                    "{% if Forms != null %}\r\n    <div class=\"row\">\r\n        {% for form in Forms %} \r\n        <div class=\"col-sm-6 col-lg-3 mb-2 d-flex\">\r\n            <div class=\"card card-body flex-fill text-center\">\r\n                <h6 class=\"font-weight-bold mb-1\">{{ form.Name }}</h6>\r\n                \r\n                {% if form.FilledForms == null %}\r\n                    {% if form.CreateUrl != null %}\r\n                        <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary stretched-link mt-2\">\r\n                            Wypełnij\r\n                        </a>\r\n                    {% endif %}\r\n                {% else %}\r\n                    {% for filledForm in form.FilledForms %} \r\n                        <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary mt-2\">\r\n                            Zobacz wypełniony: \r\n                            {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                            {{ filledForm.Title }}\r\n                            {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                        </a>\r\n                    {% endfor %}\r\n                {% endif %}\r\n            </div>\r\n        </div>\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}",
                                    "{% if Forms %}\r\n    <div class=\"row\">\r\n        {% for form in Forms %} \r\n        <div class=\"col-sm-6 col-lg-3 mb-2 d-flex\">\r\n            <div class=\"card card-body flex-fill text-center\">\r\n                <h6 class=\"font-weight-bold mb-1\">{% if form.Name %}{{ form.Name }}{% endif %}</h6>\r\n                \r\n                {% unless form.FilledForms %}\r\n                    {% if form.CreateUrl %}\r\n                        <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary stretched-link mt-2\">\r\n                            Wypełnij\r\n                        </a>\r\n                    {% endif %}\r\n                {% else %}\r\n                    {% for filledForm in form.FilledForms %} \r\n                        {% if filledForm.PreviewUrl %}\r\n                            <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary mt-2\">\r\n                                Zobacz wypełniony: \r\n                                {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                                {% if filledForm.Title %}{{ filledForm.Title }}{% endif %}\r\n                                {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                            </a>\r\n                        {% endif %}\r\n                    {% endfor %}\r\n                {% endunless %}\r\n            </div>\r\n        </div>\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}"
                                },
                                {
                                    "<h1 class=\"h2 naglowek naglowek-z-linia mb-0\">Faktura {{ Document.RelatedOrderName | Append: \" *\" }} {{ Document.Name }} {{ Document.CustomOrderName | Prepend: \"* \" }}</h1>",
                                    "<h1 class=\"h2 naglowek naglowek-z-linia mb-0\">Faktura {% if Document.RelatedOrderName %}{{ Document.RelatedOrderName | Append: \" *\" }}{% endif %} {% if Document.Name %}{{ Document.Name }}{% endif %} {% if Document.CustomOrderName %}{{ Document.CustomOrderName | Prepend: \"* \" }}{% endif %}</h1>"
                                },
                                {
                                    "{% if Order.Address != null and Document.Payer.Id != Document.Receiver.Id %}\r\n<div class=\"d-none\"> </div>\r\n{% endif %}",
                                    "{% if Order.Address and Document.Payer.Id and Document.Receiver.Id and Document.Payer.Id != Document.Receiver.Id %}\r\n<div class=\"d-none\"> </div>\r\n{% endif %}"
                                },
                                {
                                    "{% if Order.Address != null %}\r\n<p class=\"mb-0 font-weight-bold\">{{Order.Address.Name}}</p>\r\n<p class=\"mb-0\">{{Order.Address.StreetHomeLocal}}</p>\r\n<p class=\"mb-0\">{{Order.Address.PostalCode}} {{Order.Address.City}}</p>\r\n<p class=\"mb-0\">{{Order.Address.CountryName}}</p>\r\n<p class=\"mb-0\">{% if Order.Address.PhoneNumber != null %} <span class=\"d-none d-print-block\">Telefon: {{Order.Address.PhoneNumber}}</span> <a class=\"d-print-none mr-1\" href=\"tel:{{ Order.Address.PhoneNumber }}\"><i class=\"fas fa-phone-alt\"></i> {{Order.Address.PhoneNumber}}</a> {% endif %} {% if Order.Address.Email != null %} <span class=\"d-none d-print-block\">Adres e-mail: {{Order.Address.Email}}</span> <a class=\"d-print-none\" href=\"mailto:{{ Order.Address.Email}}\"><i class=\"fas fa-envelope-open-text mr-1\"></i>{{Order.Address.Email}}</a> {% endif %}</p>\r\n{% endif %}",
                                    "{% if Order.Address %}\r\n<p class=\"mb-0 font-weight-bold\">{% if Order.Address.Name %}{{ Order.Address.Name }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if Order.Address.StreetHomeLocal %}{{ Order.Address.StreetHomeLocal }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if Order.Address.PostalCode %}{{ Order.Address.PostalCode }}{% endif %} {% if Order.Address.City %}{{ Order.Address.City }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if Order.Address.CountryName %}{{ Order.Address.CountryName }}{% endif %}</p>\r\n<p class=\"mb-0\">{% if Order.Address.PhoneNumber %} <span class=\"d-none d-print-block\">Telefon: {{ Order.Address.PhoneNumber }}</span> <a class=\"d-print-none mr-1\" href=\"tel:{{ Order.Address.PhoneNumber }}\"><i class=\"fas fa-phone-alt\"></i> {{ Order.Address.PhoneNumber }}</a> {% endif %} {% if Order.Address.Email %} <span class=\"d-none d-print-block\">Adres e-mail: {{ Order.Address.Email }}</span> <a class=\"d-print-none\" href=\"mailto:{{ Order.Address.Email }}\"><i class=\"fas fa-envelope-open-text mr-1\"></i>{{ Order.Address.Email }}</a> {% endif %}</p>\r\n{% endif %}"
                                },
                                {
                                    "{% if Order.Address != null %}\r\n<div class=\"d-none\"> </div>\r\n{% endif %}",
                                    "{% if Order.Address %}\r\n<div class=\"d-none\"> </div>\r\n{% endif %}"
                                },
                                {
                                    "<div class=\"d-flex flex-column d-sm-inline\">{% if Document.ReorderUrl != null %} <button class=\"btn btn-outline-primary mb-2 mb-sm-0\" type=\"button\" data-s-document-reorder=\"{{Document.ReorderUrl}}\"><i class=\"fas fa-retweet mr-1\"></i> Zamów ponownie</button> {% endif %}</div>\r\n<div class=\"d-flex flex-column d-sm-inline\"><button class=\"btn btn-outline-secondary\" type=\"button\" data-s-print-div=\".modal-body #page-content, body:not(.modal-open) #page-content\"><i class=\"fas fa-print mr-1\"></i> Drukuj</button></div>",
                                    "<div class=\"d-flex flex-column d-sm-inline\">{% if Document.ReorderUrl %} <button class=\"btn btn-outline-primary mb-2 mb-sm-0\" type=\"button\" data-s-document-reorder=\"{{ Document.ReorderUrl }}\"><i class=\"fas fa-retweet mr-1\"></i> Zamów ponownie</button> {% endif %}</div>\r\n<div class=\"d-flex flex-column d-sm-inline\"><button class=\"btn btn-outline-secondary\" type=\"button\" data-s-print-div=\".modal-body #page-content, body:not(.modal-open) #page-content\"><i class=\"fas fa-print mr-1\"></i> Drukuj</button></div>"
                                },
                                {
                                    "<h3 class=\"font-weight-bold\">Oferta {{ Document.RelatedOrderName | Append: \" *\" }} {{ Document.Name }} {{ Document.CustomOrderName | Prepend: \"* \" }}</h3>",
                                    "<h3 class=\"font-weight-bold\">Oferta {% if Document.RelatedOrderName %}{{ Document.RelatedOrderName | Append: \" *\" }}{% endif %} {% if Document.Name %}{{ Document.Name }}{% endif %} {% if Document.CustomOrderName %}{{ Document.CustomOrderName | Prepend: \"* \" }}{% endif %}</h3>"
                                },
                                {
                                    "<h1 class=\"h2 naglowek naglowek-z-linia mb-0\">Oferta {{ Document.RelatedOrderName | Append: \" *\" }} {{ Document.Name }} {{ Document.CustomOrderName | Prepend: \"* \" }}</h1>",
                                    "<h1 class=\"h2 naglowek naglowek-z-linia mb-0\">Oferta {% if Document.RelatedOrderName %}{{ Document.RelatedOrderName | Append: \" *\" }}{% endif %} {% if Document.Name %}{{ Document.Name }}{% endif %} {% if Document.CustomOrderName %}{{ Document.CustomOrderName | Prepend: \"* \" }}{% endif %}</h1>"
                                },
                                {
                                    "{% if Order != null and Order.EmployeeThatPlacedOrderForClient == null %}\r\n<div class=\"alert alert-info mb-0 h6\"><i class=\"far fa-info-circle mr-2 d-print-none\"></i> Zamówienie zostało złożone przez platformę B2B w dniu: <span class=\"font-weight-bold\">{{ Document.CreationDate | Date: \"yyyy-MM-dd HH:mm:ss\" }}</span></div>\r\n{% endif %}",
                                    "{% if Order %}{% unless Order.EmployeeThatPlacedOrderForClient %}\r\n<div class=\"alert alert-info mb-0 h6\"><i class=\"far fa-info-circle mr-2 d-print-none\"></i> Zamówienie zostało złożone przez platformę B2B w dniu: <span class=\"font-weight-bold\">{% if Document.CreationDate %}{{ Document.CreationDate | Date: \"yyyy-MM-dd HH:mm:ss\" }}{% endif %}</span></div>\r\n{% endunless %}{% endif %}"
                                },
                                {
                                    "{% if Order != null and Order.EmployeeThatPlacedOrderForClient != null %}\r\n<div class=\"alert alert-info mb-0 h6\"><i class=\"far fa-info-circle mr-2 d-print-none\"></i> Zamówienie zostało złożone w Twoim imieniu przez naszego pracownika: <span class=\"font-weight-bold\">{{ Order.EmployeeThatPlacedOrderForClient.Name }}</span>, w dniu: <span class=\"font-weight-bold\">{{ Document.CreationDate | Date: \"yyyy-MM-dd HH:mm:ss\" }}</span></div>\r\n{% endif %}",
                                    "{% if Order and Order.EmployeeThatPlacedOrderForClient %}\r\n<div class=\"alert alert-info mb-0 h6\"><i class=\"far fa-info-circle mr-2 d-print-none\"></i> Zamówienie zostało złożone w Twoim imieniu przez naszego pracownika: <span class=\"font-weight-bold\">{% if Order.EmployeeThatPlacedOrderForClient.Name %}{{ Order.EmployeeThatPlacedOrderForClient.Name }}{% endif %}</span>, w dniu: <span class=\"font-weight-bold\">{% if Document.CreationDate %}{{ Document.CreationDate | Date: \"yyyy-MM-dd HH:mm:ss\" }}{% endif %}</span></div>\r\n{% endif %}"
                                },
                                {
                                    "<h3 class=\"font-weight-bold\">Zamówienie {{ Document.RelatedOrderName | Append: \" *\" }} {{ Document.Name }} {{ Document.CustomOrderName | Prepend: \"* \" }}</h3>",
                                    "<h3 class=\"font-weight-bold\">Zamówienie {% if Document.RelatedOrderName %}{{ Document.RelatedOrderName | Append: \" *\" }}{% endif %} {% if Document.Name %}{{ Document.Name }}{% endif %} {% if Document.CustomOrderName %}{{ Document.CustomOrderName | Prepend: \"* \" }}{% endif %}</h3>"
                                },
                                {
                                    "<h1 class=\"h2 naglowek naglowek-z-linia mb-0\">Zamówienie {{ Document.RelatedOrderName | Append: \" *\" }} {{ Document.Name }} {{ Document.CustomOrderName | Prepend: \"* \" }}</h1>",
                                    "<h1 class=\"h2 naglowek naglowek-z-linia mb-0\">Zamówienie {% if Document.RelatedOrderName %}{{ Document.RelatedOrderName | Append: \" *\" }}{% endif %} {% if Document.Name %}{{ Document.Name }}{% endif %} {% if Document.CustomOrderName %}{{ Document.CustomOrderName | Prepend: \"* \" }}{% endif %}</h1>"
                                },
                                {
                                    "{% if Order.DeliveryName != null %}\r\n<div>{{ Order.DeliveryName }} {% if Order.PickupPointCode != null %} <span class=\"small text-muted\">({{ Order.PickupPointCode }})</span> {% endif %}</div>\r\n{% endif %}",
                                    "{% if Order.DeliveryName %}\r\n<div>{{ Order.DeliveryName }} {% if Order.PickupPointCode %} <span class=\"small text-muted\">({{ Order.PickupPointCode }})</span> {% endif %}</div>\r\n{% endif %}"
                                },
                                {
                                    "{% if Document.RealisationDate != null %}\r\n<div>{{ Document.RealisationDate | Date: \"yyyy-MM-dd\" }}</div>\r\n{% endif %}",
                                    "{% if Document.RealisationDate %}\r\n<div>{{ Document.RealisationDate | Date: \"yyyy-MM-dd\" }}</div>\r\n{% endif %}"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.DocumentFormsControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                            "AvailableFormsForDocumentLiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "{% if Forms != null %}\r\n    <div class=\"row\">\r\n        {% for form in Forms %} \r\n        <div class=\"col-sm-6 col-lg-3 mb-2 d-flex\">\r\n            <div class=\"card card-body flex-fill text-center\">\r\n                <h6 class=\"font-weight-bold mb-1\">{{ form.Name }}</h6>\r\n                \r\n                {% if form.FilledForms == null %}\r\n                    {% if form.CreateUrl != null %}\r\n                        <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary stretched-link mt-2\">\r\n                            Wypełnij\r\n                        </a>\r\n                    {% endif %}\r\n                {% else %}\r\n                    {% for filledForm in form.FilledForms %} \r\n                        <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary mt-2\">\r\n                            Zobacz wypełniony: \r\n                            {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                            {{ filledForm.Title }}\r\n                            {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                        </a>\r\n                    {% endfor %}\r\n                {% endif %}\r\n            </div>\r\n        </div>\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}",
                                    "{% if Forms %}\r\n    <div class=\"row\">\r\n        {% for form in Forms %} \r\n        <div class=\"col-sm-6 col-lg-3 mb-2 d-flex\">\r\n            <div class=\"card card-body flex-fill text-center\">\r\n                <h6 class=\"font-weight-bold mb-1\">{% if form.Name %}{{ form.Name }}{% endif %}</h6>\r\n                \r\n                {% unless form.FilledForms %}\r\n                    {% if form.CreateUrl %}\r\n                        <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary stretched-link mt-2\">\r\n                            Wypełnij\r\n                        </a>\r\n                    {% endif %}\r\n                {% else %}\r\n                    {% for filledForm in form.FilledForms %} \r\n                        {% if filledForm.PreviewUrl %}\r\n                            <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary mt-2\">\r\n                                Zobacz wypełniony: \r\n                                {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                                {% if filledForm.Title %}{{ filledForm.Title }}{% endif %}\r\n                                {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                            </a>\r\n                        {% endif %}\r\n                    {% endfor %}\r\n                {% endunless %}\r\n            </div>\r\n        </div>\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentOnlinePayment.DocumentOnlinePaymentTransferInfo",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                            "WzorFormatowaniaOpisuPrzelewu",
                            new Dictionary<string, string>
                            {
                                {
                                    "{% for dok in Documents %}{{ dok.Name }} ({{dok.Value }}) _ {% endfor %}",
                                    "{% if Documents %}{% for dok in Documents %}{% if dok.Name %}{{ dok.Name }}{% endif %}{% if dok.Value %} ({{ dok.Value }}){% endif %} _ {% endfor %}{% endif %}"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                           "AvailableFormsForDocumentLiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "{% if Forms != null %}\r\n    <div class=\"d-block mt-1\">\r\n        {% for form in Forms %} \r\n            {% if form.FilledForms == null %}\r\n                {% if form.CreateUrl != null %}\r\n                    <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary\">\r\n                        {{ form.Name }}\r\n                    </a>\r\n                {% endif %}\r\n            {% else %}\r\n                {% for filledForm in form.FilledForms %} \r\n                    <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary\">\r\n                        {{ form.Name }}: \r\n                        {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                            {{ filledForm.Title }}\r\n                        {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                    </a>\r\n                {% endfor %}\r\n            {% endif %}\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}",
                                    "{% if Forms %}\r\n    <div class=\"d-block mt-1\">\r\n        {% for form in Forms %} \r\n            {% unless form.FilledForms %}\r\n                {% if form.CreateUrl %}\r\n                    <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary\">\r\n                        {% if form.Name %}{{ form.Name }}{% endif %}\r\n                    </a>\r\n                {% endif %}\r\n            {% else %}\r\n                {% for filledForm in form.FilledForms %} \r\n                    {% if filledForm.PreviewUrl %}\r\n                        <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary\">\r\n                            {% if form.Name %}{{ form.Name }}:{% endif %} \r\n                            {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                                {% if filledForm.Title %}{{ filledForm.Title }}{% endif %}\r\n                            {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                        </a>\r\n                    {% endif %}\r\n                {% endfor %}\r\n            {% endunless %}\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}"
                                }
                            }
                        },
                        {
                           "DocumentsSummaryLiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "<div class=\"row\">\n <div class=\"ml-md-auto {% if UnpaidDocumentTotalValue == null and AllDocumentTotalNettoValue == null and UnpaidExpiredDocumentsTotalCount == 0 %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n {% if IsInvoicePaymentMode == true %}\n <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n <p class=\"h4 font-weight-bold text-danger mb-0\">{{UnpaidDocumentsTotalCount}}</p>\n {% else %}\n <span class=\"small\">Łączna ilość faktur</span>\n <p class=\"h4 font-weight-bold text-primary mb-0\">{{AllDocumentsTotalCount}}</p>\n {% endif %}\n </div>\n \n {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n <div class=\"{% if UnpaidDocumentTotalValue == null and AllDocumentTotalNettoValue == null %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n <span class=\"small font-weight-bold\">Przeterminowane</span>\n <p class=\"h4 font-weight-bold text-danger mb-0\">{{UnpaidExpiredDocumentsTotalCount}}</p>\n </div>\n {% endif %}\n \n {% if UnpaidDocumentTotalValue != null or AllDocumentTotalNettoValue != null %}\n <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n {% if IsInvoicePaymentMode == true %}\n <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n <div class=\"text-danger font-weight-bold\">\n <div>\n <span class=\"mb-0\">{{UnpaidDocumentTotalValue}}</span>\n </div>\n </div>\n {% else %}\n <span class=\"small\">Razem</span>\n <div>\n <div>\n <span class=\"small\">netto</span>\n <span class=\"text-primary mb-0 font-weight-bold\">{{AllDocumentTotalNettoValue}}</span>\n </div>\n <div>\n <span class=\"small\">brutto</span>\n <span class=\"text-primary mb-0 font-weight-bold\">{{AllDocumentTotalGrossValue}}</span>\n </div>\n </div>\n {% endif %}\n </div> \n {% endif %}\n</div>",
                                    "<div class=\"row\">\n    <div class=\"ml-md-auto {% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue or UnpaidExpiredDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidDocumentsTotalCount }}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p>\n        {% endif %}\n    </div>\n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidExpiredDocumentsTotalCount }}</p>\n        </div>\n    {% endif %}\n    {% if UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        {% if UnpaidDocumentTotalValue %}<span class=\"mb-0\">{{ UnpaidDocumentTotalValue }}</span>{% endif %}\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        {% if AllDocumentTotalNettoValue %}<span class=\"small\">netto</span><span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalNettoValue }}</span>{% endif %}\n                    </div>\n                    <div>\n                        {% if AllDocumentTotalGrossValue %}<span class=\"small\">brutto</span><span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalGrossValue }}</span>{% endif %}\n                    </div>\n                </div>\n            {% endif %}\n        </div>\n    {% endif %}\n</div>"
                                },
                                {
                                    "<div class=\"row\">\n    <div class=\"ml-md-auto {% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue or UnpaidExpiredDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidDocumentsTotalCount }}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p>\n        {% endif %}\n    </div>\n    \n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidExpiredDocumentsTotalCount }}</p>\n        </div>\n    {% endif %}\n    \n    {% if UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        <span class=\"mb-0\">{{ UnpaidDocumentTotalValue }}</span>\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        <span class=\"small\">netto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalNettoValue }}</span>\n                    </div>\n                    <div>\n                        <span class=\"small\">brutto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalGrossValue }}</span>\n                    </div>\n                </div>\n            {% endif %}\n        </div> \n    {% endif %}\n</div>",
                                    "<div class=\"row\">\n    <div class=\"ml-md-auto {% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue or UnpaidExpiredDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidDocumentsTotalCount }}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p>\n        {% endif %}\n    </div>\n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidExpiredDocumentsTotalCount }}</p>\n        </div>\n    {% endif %}\n    {% if UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        {% if UnpaidDocumentTotalValue %}<span class=\"mb-0\">{{ UnpaidDocumentTotalValue }}</span>{% endif %}\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        {% if AllDocumentTotalNettoValue %}<span class=\"small\">netto</span><span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalNettoValue }}</span>{% endif %}\n                    </div>\n                    <div>\n                        {% if AllDocumentTotalGrossValue %}<span class=\"small\">brutto</span><span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalGrossValue }}</span>{% endif %}\n                    </div>\n                </div>\n            {% endif %}\n        </div>\n    {% endif %}\n</div>"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                           "AvailableFormsForDocumentLiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "{% if Forms != null %}\r\n    <div class=\"d-block mt-1\">\r\n        {% for form in Forms %} \r\n            {% if form.FilledForms == null %}\r\n                {% if form.CreateUrl != null %}\r\n                    <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary\">\r\n                        {{ form.Name }}\r\n                    </a>\r\n                {% endif %}\r\n            {% else %}\r\n                {% for filledForm in form.FilledForms %} \r\n                    <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary\">\r\n                        {{ form.Name }}: \r\n                        {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                            {{ filledForm.Title }}\r\n                        {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                    </a>\r\n                {% endfor %}\r\n            {% endif %}\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}",
                                    "{% if Forms %}\r\n    <div class=\"d-block mt-1\">\r\n        {% for form in Forms %} \r\n            {% unless form.FilledForms %}\r\n                {% if form.CreateUrl %}\r\n                    <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary\">\r\n                        {% if form.Name %}{{ form.Name }}{% endif %}\r\n                    </a>\r\n                {% endif %}\r\n            {% else %}\r\n                {% for filledForm in form.FilledForms %} \r\n                    {% if filledForm.PreviewUrl %}\r\n                        <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary\">\r\n                            {% if form.Name %}{{ form.Name }}:{% endif %} \r\n                            {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                                {% if filledForm.Title %}{{ filledForm.Title }}{% endif %}\r\n                            {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                        </a>\r\n                    {% endif %}\r\n                {% endfor %}\r\n            {% endunless %}\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OrderListControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                           "AvailableFormsForDocumentLiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "{% if Forms != null %}\r\n    <div class=\"d-block mt-1\">\r\n        {% for form in Forms %} \r\n            {% if form.FilledForms == null %}\r\n                {% if form.CreateUrl != null %}\r\n                    <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary\">\r\n                        {{ form.Name }}\r\n                    </a>\r\n                {% endif %}\r\n            {% else %}\r\n                {% for filledForm in form.FilledForms %} \r\n                    <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary\">\r\n                        {{ form.Name }}: \r\n                        {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                            {{ filledForm.Title }}\r\n                        {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                    </a>\r\n                {% endfor %}\r\n            {% endif %}\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}",
                                    "{% if Forms %}\r\n    <div class=\"d-block mt-1\">\r\n        {% for form in Forms %} \r\n            {% unless form.FilledForms %}\r\n                {% if form.CreateUrl %}\r\n                    <a data-modal=\"true\" href=\"{{ form.CreateUrl }}\" class=\"btn btn-sm btn-outline-primary\">\r\n                        {% if form.Name %}{{ form.Name }}{% endif %}\r\n                    </a>\r\n                {% endif %}\r\n            {% else %}\r\n                {% for filledForm in form.FilledForms %} \r\n                    {% if filledForm.PreviewUrl %}\r\n                        <a data-modal=\"true\" href=\"{{ filledForm.PreviewUrl }}\" class=\"btn btn-sm btn-primary\">\r\n                            {% if form.Name %}{{ form.Name }}:{% endif %} \r\n                            {% if filledForm.IsClosed == true %}<s>{% endif %}\r\n                                {% if filledForm.Title %}{{ filledForm.Title }}{% endif %}\r\n                            {% if filledForm.IsClosed == true %}</s>{% endif %}\r\n                        </a>\r\n                    {% endif %}\r\n                {% endfor %}\r\n            {% endunless %}\r\n        {% endfor %}\r\n    </div>\r\n{% endif %}"
                                }
                            }
                        },
                        {
                           "DocumentsSummaryLiquidPattern",
                            new Dictionary<string, string>
                            {
                                {
                                    "<div class=\"row\">\n    <div class=\"ml-md-auto {% if AllDocumentTotalNettoValue == null and UnrealizedDocumentsTotalCount == 0 %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        <span class=\"small\">Łączna ilość zamówień</span>\n        <p class=\"h4 font-weight-bold text-primary mb-0\">{{AllDocumentsTotalCount}}</p>\n    </div>\n    \n    {% if UnrealizedDocumentsTotalCount > 0 %}\n        <div class=\"{% if AllDocumentTotalNettoValue == null %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            <span class=\"small\">W trakcie realizacji</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{UnrealizedDocumentsTotalCount}}</p>\n        </div>\n    {% endif %}\n    \n    {% if AllDocumentTotalNettoValue != null %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            <span class=\"small\">Razem</span>\n            <div>\n                <div>\n                    <span class=\"small\">netto</span>\n                    <span class=\"font-weight-bold text-primary mb-0\">{{AllDocumentTotalNettoValue}}</span>\n                </div>\n                <div>\n                    <span class=\"small\">brutto</span>\n                    <span class=\"font-weight-bold text-primary mb-0\">{{AllDocumentTotalGrossValue}}</span>\n                </div>\n            </div>\n        </div>\n    {% endif %}\n</div>",
                                    "<div class=\"row\"><div class=\"ml-md-auto {% unless AllDocumentTotalNettoValue or UnrealizedDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Łączna ilość zamówień</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p></div>{% if UnrealizedDocumentsTotalCount > 0 %}<div class=\"{% unless AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">W trakcie realizacji</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ UnrealizedDocumentsTotalCount }}</p></div>{% endif %}{% if AllDocumentTotalNettoValue %}<div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Razem</span><div><div><span class=\"small\">netto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalNettoValue }}</span></div><div><span class=\"small\">brutto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalGrossValue }}</span></div></div></div>{% endif %}</div>\r\n"
                                },
                                {
                                    "<div class=\"row\"><div class=\"ml-md-auto {% unless AllDocumentTotalNettoValue or UnrealizedDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Łączna ilość zamówień</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p></div>{% if UnrealizedDocumentsTotalCount > 0 %}<div class=\"{% unless AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">W trakcie realizacji</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ UnrealizedDocumentsTotalCount }}</p></div>{% endif %}{% if AllDocumentTotalNettoValue %}<div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Razem</span><div><div><span class=\"small\">netto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalNettoValue }}</span></div><div><span class=\"small\">brutto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalGrossValue }}</span></div></div></div>{% endif %}</div>\r\n",
                                    "<div class=\"row\"><div class=\"ml-md-auto {% unless AllDocumentTotalNettoValue or UnrealizedDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Łączna ilość zamówień</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p></div>{% if UnrealizedDocumentsTotalCount > 0 %}<div class=\"{% unless AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">W trakcie realizacji</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ UnrealizedDocumentsTotalCount }}</p></div>{% endif %}{% if AllDocumentTotalNettoValue %}<div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Razem</span><div><div><span class=\"small\">netto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalNettoValue }}</span></div><div><span class=\"small\">brutto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalGrossValue }}</span></div></div></div>{% endif %}</div>\r\n"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Product.ProductSearchWithAutocompletionControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                            "ProductOptionFormat",
                            new Dictionary<string, string>
                            {
                                {   "<div class=\"d-flex flex-row\">\n    {% if PhotoUrl != null %}\n    <div class=\"mr-2\"><img src=\"{{PhotoUrl}}\" class=\"img-fluid\" /></div>\n    {% endif %}\n    <div>\n        <p class=\"font-weight-bold mb-0\">{{Name}}</p>\n        {% if Ean != null %}\n            <span>{{Ean}}</span>\n        {% endif %}\n    </div> \n</div>",
                                    "<div class=\"d-flex flex-row\">\n    {% if PhotoUrl %}\n    <div class=\"mr-2\"><img src=\"{{ PhotoUrl }}\" class=\"img-fluid\" /></div>\n    {% endif %}\n    <div>\n        <p class=\"font-weight-bold mb-0\">{% if Name %}{{ Name }}{% endif %}</p>\n        {% if Ean %}\n            <span>{{ Ean }}</span>\n        {% endif %}\n    </div> \n</div>"
                                },
                                {
                                    "<divclass=\"d-flexflex-row\">{%ifPhotoUrl!=null%}<divclass=\"mr-2\"><imgsrc=\"{{PhotoUrl}}\"class=\"img-fluid\"/></div>{%endif%}<div><pclass=\"font-weight-boldmb-0\">{{Name}}</p>{%ifEan!=null%}<span>EAN:{{Ean}}</span><span>Symbol:{{Code}}</span><br>{%endif%}</div></div>",
                                    "<div class=\"d-flex flex-row\">\n    {% if PhotoUrl %}\n    <div class=\"mr-2\"><img src=\"{{ PhotoUrl }}\" class=\"img-fluid\" /></div>\n    {% endif %}\n    <div>\n        <p class=\"font-weight-bold mb-0\">{% if Name %}{{ Name }}{% endif %}</p>\n        {% if Ean %}\n            <span>EAN: {{ Ean }}</span>\n        {% endif %}\n        {% if Code %}\n            <span>Symbol: {{ Code }}</span>\n        {% endif %}\n    </div>\n</div>"
                                }
                            }
                        }
                    }
                },
                {
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.AfterFinalization.CartFinalizationOrderInformationControl",
                    new Dictionary<string, Dictionary<string, string>>
                    {
                        {
                            "TextToShow",
                            new Dictionary<string, string>
                            {
                                {
                                    "<p class=\"mb-0\">Data utworzenia: <strong>{{DocumentCreatedOn}}</strong></p>\r\n<p class=\"mb-0\">Zamawiający: <strong>{{ClientName}} ({{ClientEmail}})</strong></p>\r\n{% if DocumentPaymentTypeName != null %}\r\n<p class=\"mb-0\">Sposób płatności: <strong>{{DocumentPaymentTypeName}}</strong></p>\r\n{% endif %} {% if DeliveryName != null %}\r\n<p class=\"mb-0\">Sposób dostawy: <strong>{{DeliveryName}}</strong></p>\r\n{% endif %} {% if DocumentCustomName != null %}\r\n<p class=\"mb-0\">Własny identyfikator zamówienia: <strong>{{DocumentCustomName}}</strong></p>\r\n{% endif %}",
                                    "<p class=\"mb-0\">Data utworzenia: <strong>{% if DocumentCreatedOn %}{{ DocumentCreatedOn }}{% endif %}</strong></p>\r\n<p class=\"mb-0\">Zamawiający: <strong>{% if ClientName %}{{ ClientName }}{% endif %} {% if ClientEmail %}({{ ClientEmail }}){% endif %}</strong></p>\r\n{% if DocumentPaymentTypeName %}\r\n<p class=\"mb-0\">Sposób płatności: <strong>{{ DocumentPaymentTypeName }}</strong></p>\r\n{% endif %} {% if DeliveryName %}\r\n<p class=\"mb-0\">Sposób dostawy: <strong>{{ DeliveryName }}</strong></p>\r\n{% endif %} {% if DocumentCustomName %}\r\n<p class=\"mb-0\">Własny identyfikator zamówienia: <strong>{{ DocumentCustomName }}</strong></p>\r\n{% endif %}"
                                },
                                {
                                    "{% if AddressFullStreetName != null %}\r\n<p class=\"mb-0\">{{AddressName}} ({{AddressEmail}})</p>\r\n<p class=\"mb-0\">{{AddressPhone}}</p>\r\n<p class=\"mb-0\">{{AddressFullStreetName}}</p>\r\n<p class=\"mb-0\">{{AddressPostalCode}}, {{AddressCity}}, {{AddressCountryName}}</p>\r\n{% endif %}",
                                    "{% if AddressFullStreetName %}\r\n<p class=\"mb-0\">{% if AddressName %}{{ AddressName }}{% endif %}{% if AddressName and AddressEmail %} ({% endif %}{% if AddressEmail %}{{ AddressEmail }}{% endif %}{% if AddressName and AddressEmail %}){% endif %}</p>\r\n{% if AddressPhone %}<p class=\"mb-0\">{{ AddressPhone }}</p>{% endif %}\r\n{% if AddressFullStreetName %}<p class=\"mb-0\">{{ AddressFullStreetName }}</p>{% endif %}\r\n{% if AddressPostalCode or AddressCity or AddressCountryName %}<p class=\"mb-0\">{% if AddressPostalCode %}{{ AddressPostalCode }}{% endif %}{% if AddressPostalCode and AddressCity %}, {% endif %}{% if AddressCity %}{{ AddressCity }}{% endif %}{% if (AddressPostalCode or AddressCity) and AddressCountryName %}, {% endif %}{% if AddressCountryName %}{{ AddressCountryName }}{% endif %}</p>{% endif %}\r\n{% endif %}"
                                },
                                {
                                    "{% if AddressFullStreetName %}\r\n<p class=\"mb-0\">{{ AddressName }} ({{ AddressEmail }})</p>\r\n<p class=\"mb-0\">{{ AddressPhone }}</p>\r\n<p class=\"mb-0\">{{ AddressFullStreetName }}</p>\r\n<p class=\"mb-0\">{{ AddressPostalCode }}, {{ AddressCity }}, {{ AddressCountryName }}</p>\r\n{% endif %}",
                                    "{% if AddressFullStreetName %}\r\n<p class=\"mb-0\">{% if AddressName %}{{ AddressName }}{% endif %}{% if AddressName and AddressEmail %} ({% endif %}{% if AddressEmail %}{{ AddressEmail }}{% endif %}{% if AddressName and AddressEmail %}){% endif %}</p>\r\n{% if AddressPhone %}<p class=\"mb-0\">{{ AddressPhone }}</p>{% endif %}\r\n{% if AddressFullStreetName %}<p class=\"mb-0\">{{ AddressFullStreetName }}</p>{% endif %}\r\n{% if AddressPostalCode or AddressCity or AddressCountryName %}<p class=\"mb-0\">{% if AddressPostalCode %}{{ AddressPostalCode }}{% endif %}{% if AddressPostalCode and AddressCity %}, {% endif %}{% if AddressCity %}{{ AddressCity }}{% endif %}{% if (AddressPostalCode or AddressCity) and AddressCountryName %}, {% endif %}{% if AddressCountryName %}{{ AddressCountryName }}{% endif %}</p>{% endif %}\r\n{% endif %}"
                                },
                                {
                                    "<p class=\"mb-0\">Wartość netto: <strong>{{DocumentNetValue}}</strong></p>\r\n<p>Wartość brutto: <strong>{{DocumentGrossValue}}</strong></p>\r\n{% if DocumentStatusId == -100 %} <button class=\"btn btn-success p-2\" data-s-pay-for-order-modal-href=\"{{DocumentPaymentUrl}}\"><i class=\"fal fa-sack-dollar mr-1\"></i> Opłać zamówienie</button>{% endif %}\r\n<a class=\"btn btn-primary p-2\" href=\"//{{DocumentDetailsUrl}}\"><i class=\"fal fa-file-invoice mr-2\"></i>Szczegóły zamówienia</a>",
                                    "{% if DocumentNetValue %}<p class=\"mb-0\">Wartość netto: <strong>{{ DocumentNetValue }}</strong></p>{% endif %}\r\n{% if DocumentGrossValue %}<p>Wartość brutto: <strong>{{ DocumentGrossValue }}</strong></p>{% endif %}\r\n{% if DocumentStatusId and DocumentStatusId == -100 and DocumentPaymentUrl %}<button class=\"btn btn-success p-2\" data-s-pay-for-order-modal-href=\"{{ DocumentPaymentUrl }}\"><i class=\"fal fa-sack-dollar mr-1\"></i> Opłać zamówienie</button>{% endif %}\r\n{% if DocumentDetailsUrl %}<a class=\"btn btn-primary p-2\" href=\"{{ DocumentDetailsUrl }}\"><i class=\"fal fa-file-invoice mr-2\"></i>Szczegóły zamówienia</a>{% endif %}"
                                }
                            }
                        }
                    }
                }
            };

        /// <summary>
        /// Maps a page Symbol to pairs of old and new name, where each page's Nazwa is itself a
        /// Liquid template. The new "produkt" name prints FamilyName when it is set, else Name
        /// through elsif, else nothing. It also no longer emits the spaces that the old text placed
        /// around either value.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, string>> PageNames =
            new Dictionary<string, Dictionary<string, string>>
            {
                {
                    "produkt",
                    new Dictionary<string, string>
                    {
                        {
                            "{% if FamilyName != null %} {{FamilyName}} {% else %} {{ Name }} {% endif %}",
                            "{% if FamilyName %}{{ FamilyName }}{% elsif Name %}{{ Name }}{% endif %}"
                        }
                    }
                },
                {
                    "offer-preview",
                    new Dictionary<string, string>
                    {
                        {
                            "Oferta {{ RelatedOrderName | Append: \" *\" }} {{ Name }} {{ CustomOrderName | Prepend: \"* \" }}",
                            "Oferta {% if RelatedOrderName %}{{ RelatedOrderName | Append: \" *\" }} {% endif %}{% if Name %}{{ Name }} {% endif %}{% if CustomOrderName %}{{ CustomOrderName | Prepend: \"* \" }}{% endif %}"
                        }
                    }
                },
                {
                    "order-preview",
                    new Dictionary<string, string>
                    {
                        {
                            "Zamówienie {{ RelatedOrderName | Append: \" *\" }} {{ Name }} {{ CustomOrderName | Prepend: \"* \" }}",
                            "Zamówienie {% if RelatedOrderName %}{{ RelatedOrderName | Append: \" *\" }} {% endif %}{% if Name %}{{ Name }} {% endif %}{% if CustomOrderName %}{{ CustomOrderName | Prepend: \"* \" }}{% endif %}"
                        }
                    }
                },
                {
                    "invoice-preview",
                    new Dictionary<string, string>
                    {
                        {
                            "Faktura {{ RelatedOrderName | Append: \" *\" }} {{ Name }} {{ CustomOrderName | Prepend: \"* \" }}",
                            "Faktura {% if RelatedOrderName %}{{ RelatedOrderName | Append: \" *\" }} {% endif %}{% if Name %}{{ Name }} {% endif %}{% if CustomOrderName %}{{ CustomOrderName | Prepend: \"* \" }}{% endif %}"
                        }
                    }
                },
                {
                    "p",
                    new Dictionary<string, string>
                    {
                        {
                            "{% if Name != null %}{{ Name }}{% else %}Produkty{% endif %}",
                            "{% if Name %}{{ Name }}{% else %}Produkty{% endif %}"
                        }
                    }
                }
            };

        /// <summary>
        /// Entry point of the update-script contract. It runs every control-type update, then every
        /// page update, inside one transaction begun here, and commits only after both loops
        /// finish. The two loops write to different tables, dbo.TrescKolumna and dbo.Tresc, so
        /// neither depends on the other's results.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            // The using block disposes the transaction manager on every exit path.
            // ExecuteUpdateCommand rolls back explicitly when an UPDATE throws. An exception
            // raised elsewhere, for example while parsing JSV or reading rows, leaves the
            // transaction to this disposal.
            using (ITransactionManager transaction = dbContext.BeginTransaction())
            {
                // One pass per control type. Each call reads and rewrites all matching controls of
                // that type before the next type is processed, and all of them share the
                // transaction opened above.
                foreach (string key in ControlFieldValues.Keys)
                {
                    // The key comes from the same dictionary's Keys, so the indexer lookup always
                    // finds its inner dictionary of field names.
                    UpdateControlsForType(dbContext, transaction, key, ControlFieldValues[key]);
                }

                // Page names are handled only after all control types have been processed, still
                // in the same transaction, so a failure here also discards the control changes
                // made above.
                foreach (string key in PageNames.Keys)
                {
                    // Each symbol's pages are fetched and updated on their own. A symbol with no
                    // pages yields an empty result and issues no UPDATE.
                    UpdatePagesForSymbol(dbContext, transaction, key, PageNames[key]);
                }

                // Reached only when every read and update above completed without throwing. Until
                // this call none of the rewritten parameters or names are committed.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Updates each control whose type text contains controlType. For every row it deserializes
        /// the parameters and tries each field listed for the type. It then applies one extra
        /// TextToShow link fix for the cart finalization control. The row is written back only when
        /// at least one value changed, so rows that match nothing cost no UPDATE.
        /// </summary>
        private void UpdateControlsForType(IQueryWrapper dbContext, ITransactionManager transaction,
            string controlType, Dictionary<string, Dictionary<string, string>> fieldsForType)
        {
            // Returns a map from control Id to the raw ParametryDynamiczne text, with one entry
            // per row found. It is empty when no control of this type exists, and the loop below
            // then does nothing.
            var results = GetEntity(dbContext, transaction, controlType, GetControlsByTypeQuery);

            // Rows are handled one at a time, and each changed row gets its own UPDATE within the
            // shared transaction.
            foreach (var result in results)
            {
                // ParametryDynamiczne is stored in ServiceStack's JSV format, not JSON.
                // Deserializing into Dictionary<string, object> keeps every other parameter of the
                // control as well, so serializing back later writes them out again alongside the
                // replaced fields. A new serializer instance is created for each row.
                var dynamicParams = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(result.Value);
                // Set by any field replacement or by the TextToShow fix below. This flag alone
                // decides whether the row is written back.
                bool valueWasChanged = false;

                // Walks the field names configured for this control type, not the control's own
                // parameters, so parameters not listed in ControlFieldValues are never inspected.
                foreach (var fieldName in fieldsForType.Keys)
                {
                    // A field listed for the type but absent from this control's parameters is
                    // skipped, and the control may still change through its other fields.
                    if (dynamicParams.TryGetValue(fieldName, out var value))
                    {
                        // The stored object is turned into text for the comparison. A null stored
                        // under the field name would make ToString throw here.
                        string actValue = value.ToString();
                        // Strips line breaks and spacing so that a template saved with different
                        // indentation, CRLF versus LF, or non-breaking spaces still compares equal
                        // to the old template. For example, "{% if Name != null %}\r\n{{Name}}"
                        // and "{%  if Name!=null %}{{Name}}" both become
                        // "{%ifName!=null%}{{Name}}".
                        actValue = ReplaceInvalidChars(actValue);

                        // Every old template for the field is tried against the stored text, and
                        // the loop does not stop at the first hit. actValue keeps the original
                        // stored text, so a value just written is never re-matched in the same
                        // pass. If two old templates normalized to the same text, the one
                        // enumerated later would win.
                        foreach (var fieldValues in fieldsForType[fieldName])
                        {
                            // The old template is normalized the same way as the stored value each
                            // time it is compared. The table itself keeps the original,
                            // unnormalized template as the key.
                            string oldValue = ReplaceInvalidChars(fieldValues.Key);

                            // Ordinal comparison with case folding, so casing differences in tags
                            // or variable names, such as "Endif" against "endif", still count as a
                            // match.
                            if (actValue.Equals(oldValue, System.StringComparison.OrdinalIgnoreCase))
                            {
                                // The replacement is stored exactly as written in the table, with
                                // its own spacing and line breaks. Only the comparison works on
                                // the stripped form.
                                string newValue = fieldValues.Value;
                                // Overwrites the entry inside the deserialized dictionary. The
                                // database row changes only later, when the whole dictionary is
                                // serialized and sent by ExecuteUpdateCommand. The loop enumerates
                                // fieldsForType, not dynamicParams, so this assignment does not
                                // disturb the enumeration.
                                dynamicParams[fieldName] = newValue;
                                // Marks the row for writing even when the new template equals the
                                // stored one, since the comparison is on normalized text and the
                                // assignment always happens.
                                valueWasChanged = true;
                            }
                        }
                    }
                }

                // Extra fix for the cart finalization information control. A TextToShow that still
                // contains the protocol-relative "//{{DocumentDetailsUrl}}" link gets its leading
                // slashes removed, which also covers text that matched no old template. The check
                // reads the dictionary after the field loop, so it sees a value already replaced
                // above. The replacement templates write the placeholder as "{{ DocumentDetailsUrl
                // }}" with spaces, so they do not trigger it. Contains is ordinal and
                // case-sensitive, unlike the template match.
                if (controlType == "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.AfterFinalization.CartFinalizationOrderInformationControl" &&
                    dynamicParams.TryGetValue("TextToShow", out var textToShow) &&
                    textToShow.ToString().Contains("//{{DocumentDetailsUrl}}"))
                {
                    // Only this exact substring is rewritten; every occurrence changes and the
                    // rest of the template stays as stored. For example,
                    // href="//{{DocumentDetailsUrl}}" becomes href="{{DocumentDetailsUrl}}".
                    dynamicParams["TextToShow"] = textToShow.ToString().Replace("//{{DocumentDetailsUrl}}", "{{DocumentDetailsUrl}}");
                    // Forces the write-back even when no field matched a listed old template.
                    valueWasChanged = true;
                }

                // Rows where nothing matched are left exactly as stored, including their JSV
                // formatting.
                if (valueWasChanged)
                {
                    // Serializes the whole parameter dictionary back to JSV. The written text is
                    // therefore the serializer's output for all fields, not only the changed ones,
                    // and its layout can differ from what was read.
                    var newDynDetailsJson = new JsvSerializer<Dictionary<string, object>>().SerializeToString(dynamicParams);
                    // result.Key is the control's Id from GetEntity. The JSV text is passed as a
                    // format argument, not as the format string, so the braces inside the Liquid
                    // templates do not interfere with string.Format.
                    ExecuteUpdateCommand(dbContext, transaction, result.Key, newDynDetailsJson, UpdateControlCommand);
                }
            }
        }

        /// <summary>
        /// Page counterpart of UpdateControlsForType. It fetches the pages with the given symbol
        /// and replaces a page's Nazwa when it matches one of the old names after normalization.
        /// The whole column holds the template here, so there is no deserialization or per-field
        /// step.
        /// </summary>
        private void UpdatePagesForSymbol(IQueryWrapper dbContext, ITransactionManager transaction,
            string pageSymbol, Dictionary<string, string> valuesToUpdate)
        {
            // Returns a map from page Id to current Nazwa for the pages whose Symbol equals
            // pageSymbol.
            var results = GetEntity(dbContext, transaction, pageSymbol, GetPageByQuery);

            // Each page with the symbol is judged on its own; some may match and others keep their
            // custom names.
            foreach (var result in results)
            {
                // Applies the same whitespace stripping as for controls, so a Nazwa stored with
                // different spacing or line breaks still matches. Only this comparison copy is
                // normalized.
                string actName = ReplaceInvalidChars(result.Value);
                // Decides, as for controls, whether an UPDATE is issued for this page.
                bool valueWasChanged = false;
                // Holds the chosen replacement. It stays empty unless valueWasChanged is also set,
                // and the update below runs only in that case, so the empty default is never
                // written.
                string newValue = string.Empty;

                // Every entry is checked, and a later match would overwrite an earlier one. Each
                // symbol in PageNames currently has a single entry, so at most one can match.
                foreach (var updateInfo in valuesToUpdate)
                {
                    // Normalizes the old name from the table for this comparison; the table key
                    // itself stays unchanged.
                    string oldValue = ReplaceInvalidChars(updateInfo.Key);

                    // Ordinal, case-insensitive equality of the two stripped strings. Partial
                    // matches do not count, so a name with extra text around the old template is
                    // left alone.
                    if (actName.Equals(oldValue, System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The replacement is taken exactly as written in PageNames, not in its
                        // stripped form.
                        newValue = updateInfo.Value;
                        valueWasChanged = true;
                    }
                }

                // Pages whose name matched nothing receive no UPDATE.
                if (valueWasChanged)
                {
                    // Writes the new name template for this page Id in the shared transaction. The
                    // template's braces are safe here because it is a format argument.
                    ExecuteUpdateCommand(dbContext, transaction, result.Key, newValue, UpdatePageCommand);
                }  
            }
        }

        /// <summary>
        /// Shared reader for both tables. It formats the query with key, runs it through the query
        /// handler in the caller's transaction, and collects column 0 as an int Id and column 1 as
        /// a string. Both queries in this class select exactly those two columns in that order.
        /// </summary>
        private Dictionary<int, string> GetEntity(IQueryWrapper dbContext, ITransactionManager transaction,
            string key, string query)
        {
            // Keyed by Id. Dictionary.Add throws ArgumentException if the same Id appeared twice
            // in one result.
            Dictionary<int, string> controlDynamicParameters = new Dictionary<int, string>();

            // Single quotes in key are doubled before it goes between the quotes of the SQL
            // literal, so a value containing an apostrophe stays one literal. The reader callback
            // runs with transaction.DbTransaction, so it sees rows as changed earlier in this
            // transaction.
            dbContext.QueryHandler.ExecuteReader(string.Format(query, key?.Replace("'", "''")), (DbDataReader reader) =>
            {
                // Guards the empty case: with no rows nothing is read and the dictionary stays
                // empty.
                if (reader.HasRows)
                {
                    // The current row is read before Read is called, so the loop relies on the
                    // handler passing a reader already positioned on the first row. Each Read then
                    // moves to the next row until it returns false.
                    do
                    {
                        // Column 0 must be an int and column 1 a string. GetFieldValue throws on a
                        // type mismatch rather than converting the value.
                        controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);

            // Holds whatever the callback added, and is empty when the query found nothing.
            return controlDynamicParameters;
        }

        /// <summary>
        /// Shared writer. It formats command with the quote-escaped value and the Id, and runs it
        /// in the caller's transaction. On failure it rolls back the whole transaction, discarding
        /// every update this run of Uruchom has made, then rethrows.
        /// </summary>
        private void ExecuteUpdateCommand(IQueryWrapper dbContext, ITransactionManager transaction, int id, string value, string command)
        {
            // Doubling single quotes keeps templates that contain apostrophes inside one SQL
            // string literal. The Id is inserted as a plain integer.
            command = string.Format(command, value?.Replace("'", "''"), id);

            // Only the execution is guarded. Errors raised while building the command string
            // happen before this point and are not rolled back here.
            try
            {
                // Runs inside transaction.DbTransaction, so the change becomes permanent only when
                // Uruchom commits.
                dbContext.QueryHandler.ExecuteNonQuery(command, transaction.DbTransaction);
            }
            catch
            {
                // Undoes everything done in this run, not just this one statement. The using block
                // in Uruchom then disposes the manager as the exception passes through.
                transaction.Rollback();
                // The bare throw keeps the original exception and its stack trace for the caller
                // of Uruchom.
                throw;
            }
        }

        /// <summary>
        /// Builds the comparison form used for both controls and pages by deleting every CR, LF,
        /// non-breaking space, tab and ordinary space. Other whitespace characters are kept. Spaces
        /// inside quoted attribute text are removed too, so templates that differ only in, for
        /// example, class="a b" versus class="ab" compare equal. The input must not be null, since
        /// Replace is called on it directly.
        /// </summary>
        private string ReplaceInvalidChars(string value)
        {
            // CRLF pairs are removed first, then any lone CR or LF. Every character in the set is
            // deleted, so the order does not change the result. For example, "<p
            // class=\"mb-0\">\r\n{{Name}}</p>" becomes "<pclass=\"mb-0\">{{Name}}</p>".
            return value.Replace("\r\n", "")
                    .Replace("\r", "")
                    .Replace("\n", "")
                    .Replace("\u00A0", "")
                    .Replace("\t", "")
                    .Replace(" ", "");
        }
    }
}
