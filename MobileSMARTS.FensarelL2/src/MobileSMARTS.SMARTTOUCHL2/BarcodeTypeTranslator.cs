/*
 * Maps barcode symbologies to the text commands the scanner firmware accepts for switching them on
 * or off. A static table holds a command prefix for each type, and TypeToCommand appends the
 * requested value to that prefix. The two EAN-13 supplemental types are built from a separate
 * fixed template instead. The scanner class sends the returned string straight to the device.
 */
using System;
using System.Collections.Generic;
using Alnotor.Barcoding;

namespace Alnotor.Warehouse.Compact.Fensarel
{
    internal class BarcodeTypeTranslator
    {
        /// <summary>
        /// Holds the command prefix for each barcode type. An empty string marks a type the scanner
        /// cannot toggle, and so does a type missing from the table; both make TypeToCommand throw.
        /// GS1DataBar and GS1DataBarExpanded share one prefix, so a command for either one affects
        /// both.
        /// </summary>
        static Dictionary<BarcodeType, string> codesToParameters = new Dictionary<BarcodeType, string>()
            {
                
                {BarcodeType.EAN8,		"scan0002000"}, 
                {BarcodeType.EAN13,		"scan0003000"}, 
                {BarcodeType.EAN13Sup2,		"scan0003005"}, 
                {BarcodeType.EAN13Sup5,		"scan0003006"}, 
                {BarcodeType.UPCAStart1,		"scan0011000"}, 
    
                {BarcodeType.UPCA,		"scan0001000"}, 
                {BarcodeType.QRCode,		"scan1001000"}, 
                {BarcodeType.DataMatrix,		"scan1004000"}, 
                {BarcodeType.Aztec,		"scan1002000"}, 
                {BarcodeType.AztecInverted,	"scan1002011"}, 
                {BarcodeType.QRCodeInverted,	"scan1001011"}, 

                {BarcodeType.Code11,		"scan2001000"}, 
                {BarcodeType.Code128,		"scan1003000"}, 
                {BarcodeType.Code39,		""}, 
                {BarcodeType.Code93,		"scan0009000"}, 
                {BarcodeType.Coda,		"scan0008000"}, 
                {BarcodeType.Interleaved2of5,	"scan0010000"}, 
                {BarcodeType.DiscreteCode2of5,		"scan0015000"}, 
                {BarcodeType.Code32Italian,		""}, 

                {BarcodeType.GS1DataBar,		"scan0025000"}, 
                {BarcodeType.GS1DataBarExpanded,		"scan0025000"}, 
                {BarcodeType.GS1DataBarLimited,		"scan0026000"}, 
                {BarcodeType.GS1_128,		""}, 

                {BarcodeType.PDF417,		"scan0006000"}, 

                {BarcodeType.MSI,		"scan0022000"}, 
                {BarcodeType.Matrix2of5,		"scan0012000"}, 

                {BarcodeType.MaxiCode,		""}, 
                {BarcodeType.Korean3of5,		""}, 

                {BarcodeType.TLC_39,		"scan0021000"}, 
                {BarcodeType.MailMark,		"scan2005000"}, 
                 
                {BarcodeType.Postbar,		"scan0007000"}, 
                {BarcodeType.IATA_2of5,		""}, 

                {BarcodeType.USPostnet,		"scan0020000"}, 
                {BarcodeType.UnitedStates4State,	"scan2002000"}, 
                {BarcodeType.KoreanPostal,		"scan2003000"}, 
               
                {BarcodeType.Logmars,		""}, 

                {BarcodeType.USPostnetEx,		""},
                {BarcodeType.USPlanet,		""},
                
                {BarcodeType.Code49,		"scan2004000"}, 
                {BarcodeType.MicroPDF417,	"scan0005000"},
                {BarcodeType.HanXin,         "scan0028000"}, 

            };

        public static string TypeToCommand(BarcodeType type, int val)
        {
            // The two supplemental types are matched before the table lookup, so their table
            // entries are never read here. For EAN13Sup2 with val 1 the result is
            // "scan99999999=0,207,1;".
            if (type == BarcodeType.EAN13Sup2)
            {
                return string.Format("scan99999999=0,207,{0};", val);
            }
            else if (type == BarcodeType.EAN13Sup5)
            {
                return string.Format("scan99999999=0,208,{0};", val);
            }
            else if (codesToParameters.ContainsKey(type) && codesToParameters[type] != string.Empty)
            {
                // The result is the prefix, an equals sign, the value and a closing semicolon;
                // EAN8 with val 0 gives "scan0002000=0;".
                return string.Format("{0}={1};", codesToParameters[type], val);
            }
            else
            {
                // An unsupported type raises ArgumentException with the type's name in the
                // message. The scanner class catches and logs it, so it does not escape to the
                // framework.
                throw new ArgumentException(string.Format("Кодировка {0} не поддерживается сканером", type));
            }
        }
    }
}
