/*
 * Turns CSV text into a DataTable whose columns are the caller's requested names, all typed as
 * string. Both reader factories build their settings with CreateConfig, then read the first record
 * as the header. That lets each data row be fetched by column name. Only requested columns are
 * copied, in the caller's order; other file columns are ignored.
 */
using CsvHelper;
using CsvHelper.Configuration;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class KonwerterCsv : IKonwerterCsv
    {

        public DataTable KonwertujDaneCsv(string zawartoscPlikuCsv, string separatorKolumn, string[] pozadanaListaKolumn, char kwalifikatorTekstu = '\"', bool ignorujBledyFormatuCsv = false)
        {
            var csvReader = UtworzReaderCsv(separatorKolumn, zawartoscPlikuCsv, kwalifikatorTekstu, ignorujBledyFormatuCsv);
            var csvData = UtworzTabeleDanych(pozadanaListaKolumn);
            ZaladujDanePlikuCsvDoTabeliDanych(csvReader, csvData);
            return csvData;
        }


        /// <summary>
        /// Public variant over a StreamReader. It returns the reader already past the header, so
        /// the caller's next Read gets the first data row.
        /// </summary>
        public CsvReader UtworzReaderCsv(string separatorKolumn, StreamReader streamReader, char kwalifikatorTekstu, bool ignorujBledyFormatuCsv = false)
        {
            var csvConfig = CreateConfig(separatorKolumn, kwalifikatorTekstu, ignorujBledyFormatuCsv);
            CsvReader csvReader = new CsvReader(streamReader, csvConfig);
            csvReader.Read();
            csvReader.ReadHeader();
            return csvReader;
        }

        private DataTable UtworzTabeleDanych(string[] listaKolumn)
        {
            DataTable csvData = new DataTable();

            foreach (var kolumna in listaKolumn)
            {
                csvData.Columns.Add(new DataColumn { ColumnName = kolumna, DataType = typeof(string) });
            }
            return csvData;
        }

        private CsvReader UtworzReaderCsv(string separatorKolumn, string zawartoscPlikuCsv, char kwalifikatorTekstu, bool ignorujBledyFormatuCsv = false)
        {
            var csvConfig = CreateConfig(separatorKolumn, kwalifikatorTekstu, ignorujBledyFormatuCsv);
            var csvReader = new CsvReader(new StringReader(zawartoscPlikuCsv), csvConfig);
            // The header must be read before GetField can look fields up by name.
            csvReader.Read();
            csvReader.ReadHeader();
            return csvReader;
        }

        private void ZaladujDanePlikuCsvDoTabeliDanych(CsvReader csvReader, DataTable tabelaDanych)
        {
            while (csvReader.Read())
            {
                var row = tabelaDanych.NewRow();
                foreach (DataColumn attribute in tabelaDanych.Columns)
                {
                    // Each value is fetched by header name and converted to the column type, which
                    // is always string here.
                    row[attribute.ColumnName] = csvReader.GetField(attribute.DataType, attribute.ColumnName);
                }
                tabelaDanych.Rows.Add(row);
            }
        }


        /// <summary>
        /// A null or empty separator falls back to ";". Fields are trimmed and parsed with
        /// invariant culture.
        /// </summary>
        private CsvConfiguration CreateConfig(string separatorKolumn, char kwalifikatorTekstu, bool ignorujBledyFormatuCsv)
        {
            CsvConfiguration csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Encoding = Encoding.UTF8,
                Delimiter = string.IsNullOrEmpty(separatorKolumn) ? ";" : separatorKolumn,
                TrimOptions = TrimOptions.Trim,
                HasHeaderRecord = true,
                Quote = kwalifikatorTekstu,
            };

            if (ignorujBledyFormatuCsv)
            {
                // A null handler lets malformed fields through without error.
                csvConfig.BadDataFound = null;
            }
            else
            {
                // Otherwise a malformed field throws, with the parser row number, the field and
                // the raw record in the message.
                csvConfig.BadDataFound = context =>
                {
                    throw new Exception(string.Format("Niepoprawny wiersz numer: {0}, wartość pola: {1}, ", context.Context.Parser.Row, context.Field) + "wartość wiersza: " + context.RawRecord);
                };
            }
            return csvConfig;
        }
    }
}
