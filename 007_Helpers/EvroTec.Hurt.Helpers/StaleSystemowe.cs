/*
 * Supplies fixed values shared across the application: image file extensions, the location of a
 * postal-code formats JSON file, HTML data-attribute names for a blog control, and two address API
 * paths.
 */
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Helpers
{
    public static class StaleSystemowe
    {
        public static List<string> RozszerzeniaObrazkow
        {
            get
            {
                // A new list is built on each read, so a caller that adds or removes entries does
                // not change what other callers get; extensions carry no leading dot.
                return new List<string>
                {
                    "jpg",
                    "jpeg",
                    "png",
                    "gif",
                    "tiff",
                    "bmp",
                    "svg"
                };
            }
        }

        public static string SciezkaJsonFormatyKodowPocztowych
        {
            // The path is rebuilt from the application base directory on each read.
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\Static\\formaty-kodow-pocztowych.json"; }
        }

        public static string KontrolkaBlog_DataAtrybutPojemnikWpisow
        {
            get
            {
                return "data-s-b-e-l"; // Przedłużenie o 'l' oznacza 'loaded' pozwala od razu rozpoznać że dane dla tej kontrolki już wczytane i że nie ma sensu ponowne ich wczytywanie
            }
        }

        public static string KontrolkaBlog_DataAtrybutPrzyciskPokazWiecej
        {
            get { return "data-s-s-m-b-e"; }
        }

        public static string CurrentClientAddressDictionaryApiUrl
        {
            get { return "/api3/address/currentClient"; }
        }

        public static string BasketAddressDictionaryApiUrl
        {
            get { return "/api3/address/basket"; }
        }
    }
}
