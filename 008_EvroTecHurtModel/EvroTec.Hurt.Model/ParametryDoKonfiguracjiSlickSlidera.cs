/*
 * Turns a set of slider settings into a tiny-slider configuration and emits it as a data-s-tns
 * attribute holding JSON. TinySliderKonfiguracja maps each setting to a lowercase tiny-slider
 * option and converts seconds to milliseconds. It builds one nested configuration per breakpoint
 * by calling its own constructor again, and places those in responsive keyed by minimum pixel
 * width. Passing an element count writes that count back into the settings object, so later calls
 * on the same object keep it.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model
{
    public class ParametryDoKonfiguracjiSlickSlidera
    {
        public int? RozmiarBreakpointa { get; set; }

        /// <summary>
        /// Określa czy metoda ma zwrócić parametry dla tablicy z jednym wierszem i X elementami w nim
        /// </summary>
        public int? IloscElementowWWierszu { get; set; }
        /// <summary>
        /// Ile elementów przewijać za jednym kliknięciem strzałki.
        /// </summary>
        public int? IleElementowPrzewijac { get; set; }

        /// <summary>
        /// Co ile sekund ma nastąpić przesunięcie w trakcie automatycznego przewijania. Null/0 = wyłączone
        /// </summary>
        public int? CzasPrzeskoku { get; set; }

        /// <summary>
        /// Czas animacji przy zmianie elementu
        /// </summary>
        public int? CzasAnimacji { get; set; }

        /// <summary>
        /// null/false = wyłączone
        /// </summary>
        public bool? WidocznoscStrzalek { get; set; }

        /// <summary>
        /// null/false = wyłączone
        /// </summary>
        public bool? WidocznoscKropek { get; set; }

        /// <summary>
        /// Czy mają być doklejone również elementy z lewej i prawej strony, aby element w środku był centrowany
        /// </summary>
        public bool WysrodkujElement { get; set; }

        public int? PaddingElementu { get; set; }

        public EfektPrzewijaniaSlajdera? EfektPrzewijania { get; set; }
        /// <summary>
        /// Read only when items is derived for the auto-size case; the TinySliderKonfiguracja
        /// constructor overwrites it whenever a count is passed in.
        /// </summary>
        public int? IloscWszystkichElementow { get; set; }

        /// <summary>
        /// Key to rozmiar breakpointa
        /// </summary>
        public Dictionary<int,ParametryDoKonfiguracjiSlickSlidera> Breakpointy { get; set; }

        public bool? CzyLazyLoading { get; set; } 

        /// <summary>
        /// Null options are left out of the JSON, so for example only items 4 gives
        /// data-s-tns={"edgePadding":0,"items":4,"center":false,...}. The JSON follows the equals
        /// sign with no surrounding quotes.
        /// </summary>
        public string WygenerujParametry(int? iloscWszystkichElementow = null)
        {
            return $"data-s-tns=" + JsonConvert.SerializeObject(new TinySliderKonfiguracja(this, iloscWszystkichElementow),
                       Formatting.None, new JsonSerializerSettings {
                           NullValueHandling = NullValueHandling.Ignore
                       });
        }
    }

    /// <summary>
    /// https://github.com/ganlanyuan/tiny-slider#table-of-contents
    /// </summary>
    public class TinySliderKonfiguracja
    {
        public TinySliderKonfiguracja()
        {
        }
        /// <summary>
        /// Maps the settings in a fixed order. When the settings hold breakpoints, it builds one
        /// nested configuration for each breakpoint and a final nested one from a copy that has no
        /// breakpoints.
        /// </summary>
        public TinySliderKonfiguracja(ParametryDoKonfiguracjiSlickSlidera parametry, int? iloscWszystkichElementow = null)
    {

        // Stores the count on the caller's settings object, so breakpoint configurations built
        // later in this constructor inherit it.
        if(iloscWszystkichElementow != null)
        {
            parametry.IloscWszystkichElementow = iloscWszystkichElementow;
        }
            // A missing per-row count becomes 0, which selects the auto-width branch further down.
            int iloscElementowWWierszu = parametry.IloscElementowWWierszu ?? 0;
            center = parametry.WysrodkujElement;
            if(parametry.PaddingElementu != null)
            {
                edgePadding = parametry.PaddingElementu.Value;
            }

            // Autoplay is turned on only for a positive interval; null, 0 or a negative value
            // turns it off.
            autoplay = (parametry.CzasPrzeskoku ?? 0) > 0;
            // Arrows stay null when unset and are then left out of the JSON, whereas dots are
            // forced to false.
            controls = parametry.WidocznoscStrzalek;
            nav = parametry.WidocznoscKropek ?? false;
            // For example, 3 gives 3, and null, 0 or 1 give 1.
            slideBy = (parametry.IleElementowPrzewijac ?? 0) > 1 ? parametry.IleElementowPrzewijac : 1;
            // Null leaves mode out of the JSON, Przewijanie gives "carousel", and any other effect
            // gives "gallery".
            mode = parametry.EfektPrzewijania == null ? null : (parametry.EfektPrzewijania == EfektPrzewijaniaSlajdera.Przewijanie ? "carousel" : "gallery");


            if((parametry.CzasPrzeskoku ?? 0) > 0)
            {
                // Converts seconds to milliseconds; for example, 5 gives 5000. If this block is
                // skipped, autoplayTimeout stays null and is omitted.
                autoplayTimeout = parametry.CzasPrzeskoku == null ? null : parametry.CzasPrzeskoku * 1000;
            }

            if((parametry.CzasAnimacji ?? 0) > 0)
            {
                // Converts the animation time the same way; for example, 1 gives speed 1000.
                speed = (parametry.CzasAnimacji == null ? null : parametry.CzasAnimacji * 1000);
            }

            // With no per-row count, tiny-slider sizes items itself. items is the total divided by
            // 2 in integer arithmetic before the cast, so 7 elements give 3 and no count gives 0.
            if (iloscElementowWWierszu == 0)
            {
                autoHeight = autoWidth = true;
                items = (int)Math.Round((decimal)((parametry.IloscWszystkichElementow ?? 0) / 2), 2);
            }
            else
            {
                items = iloscElementowWWierszu;
             
            }

            lazyLoad = parametry.CzyLazyLoading ?? false;
            if (parametry.Breakpointy != null && parametry.Breakpointy.Any())
            {
                Dictionary<int,TinySliderKonfiguracja> listaBreakpointow = new Dictionary<int,TinySliderKonfiguracja>();
                // These are the minimum widths a nested configuration can be keyed under.
                int[] mozliweBreakpointy = { 1, 576, 768, 992, 1200 };
                // Keys are handled in ascending order. 576, 768, 992 and 1200 map to the threshold
                // below them (1, 576, 768 and 992), and any other key maps to 0.
                foreach (var breakpoint in parametry.Breakpointy.OrderBy(x => x.Key))
                {
                    int minWidthInPx = 0;
                    switch (breakpoint.Key)
                    {
                       
                        case 576:
                            minWidthInPx = 1;
                            break;
                        case 768:
                            minWidthInPx = 576;
                            break;
                        case 992:
                            minWidthInPx = 768;
                            break;
                        case 1200:
                            minWidthInPx = 992;
                            break;
                    }
                    // Takes the first unused candidate that does not exceed the threshold. For
                    // example, keys 576 and 992 give 1 and then 576, because 1 is already used. A
                    // key that maps to 0, or a case with no free candidate, makes First throw
                    // InvalidOperationException.
                    int breakpointKey = mozliweBreakpointy.First(x => !listaBreakpointow.ContainsKey(x) && !(x > minWidthInPx));
                    if (!listaBreakpointow.ContainsKey(breakpointKey))
                    {
                        // The nested configuration is built from that breakpoint's own settings
                        // with the shared element count, so breakpoints it holds are expanded as
                        // well.
                        listaBreakpointow.Add(breakpointKey, new TinySliderKonfiguracja(breakpoint.Value, parametry.IloscWszystkichElementow));
                    }
                    
                }

                // Finds the largest breakpoint key; the top-level settings are stored under this
                // raw key rather than under a candidate width.
                int keyWLiscieZmiennych = parametry.Breakpointy.OrderByDescending(x => x.Key).First().Key;

                // Clearing Breakpointy on the copy stops the nested constructor from expanding the
                // same breakpoints again, which would otherwise repeat without end.
                ParametryDoKonfiguracjiSlickSlidera kopiaParametrow = parametry.ClonePojedynczyObiekt();
                kopiaParametrow.Breakpointy = null;
                // With keys 576 and 992, responsive ends up as {1, 576, 992}, and the base
                // settings apply from 992 px.
                listaBreakpointow[keyWLiscieZmiennych] = new TinySliderKonfiguracja(kopiaParametrow);
                responsive = listaBreakpointow;
            }
        }

        /// <summary>
        /// This is not nullable, so it is always written and defaults to 0 when PaddingElementu is
        /// null.
        /// </summary>
        public int edgePadding { get; set; }
        public string mode { get; set; }
        public bool? autoWidth { get; set; }

        public Dictionary<int, TinySliderKonfiguracja> responsive { get; set; }
        public bool? center { get; set; }
        public bool? autoplay { get; set; }
        public bool? controls { get; set; }
        public bool? nav { get; set; }
        public int? autoplayTimeout { get; set; }
        public bool? autoHeight { get; set; }
        public int? speed { get; set; }
        public int? items { get; set; }
        public int? slideBy { get; set; }
        public bool? lazyLoad { get; set; }
    }
}
