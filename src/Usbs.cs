/*
 * Moves register bytes between the tile model held in Globals and the chips on the I2C bus, and
 * reports progress and results on the main form's progress bar and coding grid. The entry points
 * (Writescurrent, WritesAll, ReadbackCurrent, ReadbackAll, ConfirmCurrent, ConfirmAll and the
 * like) call ToExternalI2C, check that the devices ack, and then choose a path. A quick path hands
 * whole per-tile lists to WriteN or ReadN1, and a slow path walks each byte itself. Per-byte paths
 * filter on the byte's level against Globals.ProductLevel and on bits of the tile's indexer value.
 * They use the _Expansion calls unless Globals.Die.ByteBandAdd is 255. Some paths use the FT232
 * adapter in Mfunction when it is connected, and the DongleII in Usb otherwise.
 */
using GARVOVAN.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GARVOVAN
{
    /// <summary>
    /// Static class with no instances. Its fields, Globals and the single progress bar are shared
    /// by every caller. Most methods expect Usb to be assigned, and expect Globals.Die or
    /// Globals.TileInstanceCurrent to hold the loaded die or tile; a null die or current tile
    /// usually means the method does nothing and reports success.
    /// </summary>
    internal static class Usbs
    {
        public static byte DevidAddress = 8;
        public static int PassAddress = -1;
        public static int PasswordValue = -1;
        public static int TMaddress = -1;
        public static bool I2CRunning = false;

        public static byte I2Caddress;
        public static byte DevidValue;
        /// <summary>
        /// 获取读写值
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static byte GetRWByAddressIndie(byte address)
        {
            byte result;
            // Scans the tiles in order and returns the indexer value of the first tile whose
            // ByteAddress list holds address, taken at that address's position. If a later tile
            // lists the same address, it is never reached. With no die loaded, or no tile holding
            // the address, the result is 0. A matching byte whose indexer value is 0 also yields
            // 0, so a caller cannot tell the two cases apart from the result alone.
            if (Globals.Die is not null)
            {
                TileInstancesBLO instances = Globals.Die.instances;
                int num = instances.count - 1;
                for (int i = 0; i <= num; i++)
                {
                    if (instances.Item[i].ByteAddress.Contains(address))
                    {
                        result = instances.Item[i][instances.Item[i].ByteAddress.IndexOf(address)];
                       return result;
                    }
                }
            }
            result = 0;
            return result;
          
        }
        /// <summary>
        /// 进度条
        /// </summary>
        public static ToolStripProgressBar Pb1
        {
            // Each read fetches pb1 afresh from the main form through MyProject.Forms. Every
            // method here therefore drives the same bar the user sees, and code that sets Value to
            // Maximum and then to 0 clears that one bar.
            get
            {
                ToolStripProgressBar pb = MyProject.Forms.Frmmain.pb1;
                return pb;
            }
        }


        /// <summary>
        /// The DongleII that every non-FT232 path in this class goes through. As a static reference
        /// field it starts null, so it must be assigned before any method below that touches Usb
        /// runs; otherwise those calls throw NullReferenceException.
        /// </summary>
        public static DongleII Usb;
        /// <summary>
        /// 检测I2C存在(多Die)
        /// </summary>
        /// <returns></returns>
        public static bool DetectI2CCurrentN()
        {
            bool result;
            // There are three outcomes. With no current tile, or a tile with no bytes, the result
            // is true and the bus is not touched. A tile with bytes but an empty I2CAddresses list
            // gives false. Otherwise the dongle's DetectI2C over the tile's ScanAddress and
            // address list decides. Writescurrent, ReadbackCurrent and ConfirmCurrent rely on this
            // result to stop before any per-byte transfer.
            if (Globals.TileInstanceCurrent is not null)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                if (tileInstanceCurrent.ByteAddress.Count > 0)
                {
                    if (tileInstanceCurrent.tileDeviceGroup.I2CAddresses.Count > 0)
                    {
                        result = Usbs.Usb.DetectI2C(tileInstanceCurrent.tileDeviceGroup.ScanAddress, tileInstanceCurrent.tileDeviceGroup.I2CAddresses.ToArray());
                        return result;
                    }
                    
                    return false;
                }
            }
            
            return true;
            
        }
        public static void AA86_WriteToFactory()
        {
            // Sends a fixed register sequence to a set of device addresses. Devices 74, 78, 206
            // and 214 each get register 10 = 170, then three writes to register 9 (116, 26, 229)
            // in that order. Devices 72 and 76 get only the register-10 write. The FT232 adapter
            // is used when it reports connected, else the DongleII. No write result is checked, so
            // the method cannot report a failed device.
            bool connected = Mfunction.FT232DEVICE.Connected;
            if (connected)
            {
                // Each FT232 write here has a twin with the same device, register and value in the
                // else branch. When one branch changes, the other must change the same way, or the
                // two adapters will send different sequences.
                Mfunction.FT232DEVICE.FT232_WriteByte(74, 10, 170);
                Mfunction.FT232DEVICE.FT232_WriteByte(74, 9, 116);
                Mfunction.FT232DEVICE.FT232_WriteByte(74, 9, 26);
                Mfunction.FT232DEVICE.FT232_WriteByte(74, 9, 229);

                Mfunction.FT232DEVICE.FT232_WriteByte(78, 10, 170);
                Mfunction.FT232DEVICE.FT232_WriteByte(78, 9, 116);
                Mfunction.FT232DEVICE.FT232_WriteByte(78, 9, 26);
                Mfunction.FT232DEVICE.FT232_WriteByte(78, 9, 229);


                Mfunction.FT232DEVICE.FT232_WriteByte(206, 10, 170);
                Mfunction.FT232DEVICE.FT232_WriteByte(206, 9, 116);
                Mfunction.FT232DEVICE.FT232_WriteByte(206, 9, 26);
                Mfunction.FT232DEVICE.FT232_WriteByte(206, 9, 229);

                Mfunction.FT232DEVICE.FT232_WriteByte(214, 10, 170);
                Mfunction.FT232DEVICE.FT232_WriteByte(214, 9, 116);
                Mfunction.FT232DEVICE.FT232_WriteByte(214, 9, 26);
                Mfunction.FT232DEVICE.FT232_WriteByte(214, 9, 229);


                Mfunction.FT232DEVICE.FT232_WriteByte(72, 10, 170);
                Mfunction.FT232DEVICE.FT232_WriteByte(76, 10, 170);
            }
            else
            {
                Usbs.Usb.eWriteByte(74, 10, 170);
                Usbs.Usb.eWriteByte(74, 9, 116);
                Usbs.Usb.eWriteByte(74, 9, 26);
                Usbs.Usb.eWriteByte(74, 9, 229);

                Usbs.Usb.eWriteByte(78, 10, 170);
                Usbs.Usb.eWriteByte(78, 9, 116);
                Usbs.Usb.eWriteByte(78, 9, 26);
                Usbs.Usb.eWriteByte(78, 9, 229);

                Usbs.Usb.eWriteByte(206, 10, 170);
                Usbs.Usb.eWriteByte(206, 9, 116);
                Usbs.Usb.eWriteByte(206, 9, 26);
                Usbs.Usb.eWriteByte(206, 9, 229);

                Usbs.Usb.eWriteByte(214, 10, 170);
                Usbs.Usb.eWriteByte(214, 9, 116);
                Usbs.Usb.eWriteByte(214, 9, 26);
                Usbs.Usb.eWriteByte(214, 9, 229);

                Usbs.Usb.eWriteByte(72, 10, 170);
                Usbs.Usb.eWriteByte(76, 10, 170);
            }
        }
        public static void AA77_WritePasscode()
        {
            // Reads the selected die name from LstDie, so an item must be selected; otherwise
            // ToString on a null SelectedItem throws. Only three die names trigger the writes, and
            // any other name makes the method do nothing. The three compares are joined with the
            // non-short-circuit |, so all of them run. CompareString with false is a
            // case-sensitive binary compare.
            string text = MyProject.Forms.Frmmain.LstDie.SelectedItem.ToString();
            if (Operators.CompareString(text, "ACT85610", false) == 0 | Operators.CompareString(text, "ACT85410", false) == 0 | Operators.CompareString(text, "ACT86600", false) == 0)
            {
                bool connected = Mfunction.FT232DEVICE.Connected;
                if (connected)
                {
                    // Writes register 10 = 170 on the same six devices AA86_WriteToFactory uses,
                    // without the register-9 sequence. As there, the results are not checked.
                    Mfunction.FT232DEVICE.FT232_WriteByte(74, 10, 170);
                    Mfunction.FT232DEVICE.FT232_WriteByte(78, 10, 170);
                    Mfunction.FT232DEVICE.FT232_WriteByte(206, 10, 170);
                    Mfunction.FT232DEVICE.FT232_WriteByte(214, 10, 170);
                    Mfunction.FT232DEVICE.FT232_WriteByte(72, 10, 170);
                    Mfunction.FT232DEVICE.FT232_WriteByte(76, 10, 170);
                }
                else
                {
                    Usbs.Usb.eWriteByte(74, 10, 170);
                    Usbs.Usb.eWriteByte(78, 10, 170);
                    Usbs.Usb.eWriteByte(206, 10, 170);
                    Usbs.Usb.eWriteByte(214, 10, 170);
                    Usbs.Usb.eWriteByte(72, 10, 170);
                    Usbs.Usb.eWriteByte(76, 10, 170);
                }
            }
        }
        /// <summary>
        /// 下载当前IC
        /// </summary>
        /// <returns></returns>
        public static bool WritescurrentFilter()
        {
            // ToExternalI2C runs first, so the ack check and the writes that follow use the bus
            // state it sets. If the current tile's devices do not ack, the method stops with false
            // before the progress bar or any register is touched. Unlike Writescurrent, this
            // method has no quick mode: the per-byte trim-preserving writer always runs.
            Usbs.Usb.ToExternalI2C();

            bool result;

            if (!Usbs.DetectI2CCurrentN())
            {
                result = false;
            }
            else
            {
                result = WritesCurrentSlowFilter();
            }
    

            return result;
        }


        /// <summary>
        /// 下载当前IC(AsByte=True)(不减速)
        /// </summary>
        /// <returns></returns>
        public static bool WritesCurrentSlowFilter()
        {
            // Walks the current tile byte by byte and writes each byte that passes the filter,
            // keeping trim bits from the chip where a byte has any. value is reused across
            // iterations, and each trim read fills it before it is used. With no current tile the
            // result is true. The first failed read or write returns false, so the bytes after it
            // stay unwritten.
            byte value=default;
            bool result = true;

            if (Globals.TileInstanceCurrent is not null)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                // The bar runs from 0 to Count. Value is set to the loop index before each byte,
                // so it shows how many bytes have been started, not finished.
                Usbs.Pb1.Maximum = tileInstanceCurrent.ByteAddress.Count;
                Usbs.Pb1.Value = 0;
                int num = tileInstanceCurrent.ByteAddress.Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    Usbs.Pb1.Value = i;
                    // A byte is written only when its level is at or below Globals.ProductLevel
                    // and bit 1 of the tile's indexer value is clear. Example with ProductLevel 1:
                    // a byte of level 2 is skipped. A byte of level 0 with indexer value 3 is
                    // skipped because of bit 1. A byte of level 0 with indexer value 1 is written,
                    // since bit 0 gates only reads. The & is the non-short-circuit bool AND, so
                    // both sides are evaluated.
                    if (tileInstanceCurrent.ByteLevel[i] <= Globals.ProductLevel & (tileInstanceCurrent[i] & 2) == 0)
                    {
                        // When the tile's device group has an I2CAddresses list, the overloads
                        // that take the device group are used. When the list is null, the
                        // address-only eReadByte and eWriteByte overloads further down run
                        // instead.
                        if (Globals.TileInstanceCurrent.tileDeviceGroup.I2CAddresses is not null)
                        {
                            // A nonzero ByteTrim needs a read-modify-write so the chip's own trim
                            // bits survive. A zero trim means the whole byte comes from the model,
                            // and it is written directly.
                            if (tileInstanceCurrent.ByteTrim[i] != 0)
                            {
                                // A ByteBandAdd of 255 selects plain access. Any other value
                                // selects the _Expansion calls, which also pass the byte's
                                // expansion entry. The same test picks the branch in every writer
                                // and reader in this class.
                                bool flag5 = !(Globals.Die.ByteBandAdd == 255);
                                bool flag6;
                                if (flag5)
                                {
                                    flag6 = Usbs.Usb.eReadByte_Expansion(tileInstanceCurrent.ByteAddress[i], ref value, Globals.TileInstanceCurrent.tileDeviceGroup, tileInstanceCurrent.expansion[i]);
                                    if (flag6)
                                    {
                                        // Merge rule: trim bits come from the chip and all other
                                        // bits come from ByteValue; trim ^ 255 is the complement
                                        // of the trim within one byte. Example: chip 0xA5, trim
                                        // 0x0F, stored 0x3C. 0xA5 & 0x0F = 0x05 and 0x3C & 0xF0 =
                                        // 0x30, so 0x35 is written.
                                        value &= tileInstanceCurrent.ByteTrim[i];
                                        byte b = (byte)(tileInstanceCurrent.ByteValue[i] & (tileInstanceCurrent.ByteTrim[i] ^ 255));
                                        value |= b;
                                        if (!Usbs.Usb.eWriteByte_Expansion(tileInstanceCurrent.ByteAddress[i], value, Globals.TileInstanceCurrent.tileDeviceGroup, tileInstanceCurrent.expansion[i]))
                                        {
                                            // On a failed write the bar is driven to full and back
                                            // to 0 to clear it, and then the method returns false.
                                            Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                            Usbs.Pb1.Value = 0;
                                            result = false;
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        // A failed read returns false at once, without the bar
                                        // reset that the write failures do.
                                        result = false;
                                        return result;
                                    }
                                }
                                else
                                {
                                    flag6 = Usbs.Usb.eReadByte(tileInstanceCurrent.ByteAddress[i], ref value, Globals.TileInstanceCurrent.tileDeviceGroup);
                                    if (flag6)
                                    {
                                        value &= tileInstanceCurrent.ByteTrim[i];
                                        byte b = (byte)(tileInstanceCurrent.ByteValue[i] & (tileInstanceCurrent.ByteTrim[i] ^ 255));
                                        value |= b;
                                        if (!Usbs.Usb.eWriteByte(tileInstanceCurrent.ByteAddress[i], value, Globals.TileInstanceCurrent.tileDeviceGroup))
                                        {
                                            Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                            Usbs.Pb1.Value = 0;
                                            result = false;
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        result = false;
                                       return result;
                                    }
                                }
                            }
                            else
                            {
                                // Zero trim: ByteValue goes out unchanged, through the expansion
                                // or the plain overload depending on the same ByteBandAdd test.
                                if (!(Globals.Die.ByteBandAdd == 255))
                                {
                                    if (!Usbs.Usb.eWriteByte_Expansion(tileInstanceCurrent.ByteAddress[i], tileInstanceCurrent.ByteValue[i], Globals.TileInstanceCurrent.tileDeviceGroup, tileInstanceCurrent.expansion[i]))
                                    {
                                        Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                        Usbs.Pb1.Value = 0;
                                        result = false;
                                        return result;
                                    }
                                }
                                else
                                {
                                    if (!Usbs.Usb.eWriteByte(tileInstanceCurrent.ByteAddress[i], tileInstanceCurrent.ByteValue[i], Globals.TileInstanceCurrent.tileDeviceGroup))
                                    {
                                        Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                        Usbs.Pb1.Value = 0;
                                        result = false;
                                        return result;
                                    }
                                }
                            }
                            
                        }
                        else
                        {
                            // No device group address list: the same trim merge as above, but
                            // through the address-only overloads, which take neither the group nor
                            // the expansion entry.
                            if (tileInstanceCurrent.ByteTrim[i] != 0)
                            {                              
                                if (Usbs.Usb.eReadByte(tileInstanceCurrent.ByteAddress[i], ref value))
                                {
                                    value &= tileInstanceCurrent.ByteTrim[i];
                                    byte b = (byte)(tileInstanceCurrent.ByteValue[i] & (tileInstanceCurrent.ByteTrim[i] ^ 255));
                                    value |= b;
                                    if (!Usbs.Usb.eWriteByte(tileInstanceCurrent.ByteAddress[i], value))
                                    {
                                        Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                        Usbs.Pb1.Value = 0;
                                        result = false;
                                        return result;
                                    }
                                }
                                else
                                {
                                    result = false;
                                   return result;
                                }
                            }
                            else
                            {
                                if (!Usbs.Usb.eWriteByte(tileInstanceCurrent.ByteAddress[i], tileInstanceCurrent.ByteValue[i]))
                                {                                   
                                    Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                    Usbs.Pb1.Value = 0;
                                    result = false;
                                    return result;
                                }
                            }
                        }
                    }
                }
                // Normal end: the bar is driven full and then empty. Reaching this point means
                // every selected byte was read where needed and written without error.
                Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                Usbs.Pb1.Value = 0;
                tileInstanceCurrent = null;
            }
            result = true;
            
            return result;
        }
        /// <summary>
        /// 下载当前IC(AsByte=True)(不减速)
        /// </summary>
        /// <returns></returns>
        public static bool Writescurrent()
        {
            // Same front as WritescurrentFilter: ToExternalI2C, then the ack check on the current
            // tile. Mfunction.I2CQuickMode then picks the body. The quick path hands whole lists
            // to the dongle in one call, and the slow path writes stored values byte by byte
            // without any trim merge.
            Usbs.Usb.ToExternalI2C();
            bool result;
            if (!Usbs.DetectI2CCurrentN())
            {
                result = false;

            }
            else
            {
                bool i2CQuickMode = Mfunction.I2CQuickMode;
                if (i2CQuickMode)
                {
                    result = WritesCurrentQick();
                }
                else
                {
                    result = WritesCurrentSlow();
                }
            }


            return result;

          

        }
        /// <summary>
        /// 下载当前IC_Quick(包括band脚选择)
        /// </summary>
        /// <returns></returns>
        public static bool WritesCurrentQick()
        {
            bool result;
            // Sends the current tile's address, value, level and _RWType lists, plus ProductLevel,
            // to the dongle in one call, so any filtering by level or RW type happens inside
            // WriteN or WriteN_Expansion, not here. The expansion call returns its own success
            // flag. The plain WriteN returns none, so success is read afterwards from
            // WriteIsSuccess. Only the group ID of the tile's first byte is passed. With no
            // current tile the result is true.
            if (Globals.TileInstanceCurrent is not null)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                bool flag2 = !(Globals.Die.ByteBandAdd == 255);
                bool flag3;
                if (flag2)
                {
                    flag3 = Usbs.Usb.WriteN_Expansion(tileInstanceCurrent.ByteAddress, tileInstanceCurrent.ByteValue, tileInstanceCurrent.ByteLevel, tileInstanceCurrent._RWType, Globals.ProductLevel, tileInstanceCurrent.expansion, tileInstanceCurrent.ByteDeviceGroup[0].GroupID);
                }
                else
                {
                    Usbs.Usb.WriteN(tileInstanceCurrent.ByteAddress, tileInstanceCurrent.ByteValue, tileInstanceCurrent.ByteLevel, tileInstanceCurrent._RWType, Globals.ProductLevel);
                    flag3 = Usbs.Usb.WriteIsSuccess();
                }
                result = flag3;
            }
            else
            {
              
                result = true;
               
            }
     
            return result;
        }

        /// <summary>
        /// 下载当前IC_Slow
        /// </summary>
        /// <returns></returns>
        public static bool WritesCurrentSlow()
        {
            // Byte-by-byte writer for the current tile with no trim handling: ByteValue is written
            // as stored. Failure handling differs by branch. An expansion write failure clears the
            // bar and records false, but the loop carries on with the remaining bytes. A plain
            // write failure returns false at once.
            bool result = true;
            if (Globals.TileInstanceCurrent is not null)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                Usbs.Pb1.Maximum = tileInstanceCurrent.ByteAddress.Count;
                Usbs.Pb1.Value = 0;
                int num = tileInstanceCurrent.ByteAddress.Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    Usbs.Pb1.Value = i;
                    // This filter is wider than the one in WritesCurrentSlowFilter:
                    // Globals.Instrument == 1 admits bytes of any level. Example: with
                    // ProductLevel 0 and Instrument 1, a byte of level 3 with indexer bit 1 clear
                    // is written. Bit 1 set still skips the byte.
                    if ((tileInstanceCurrent.ByteLevel[i] <= Globals.ProductLevel | Globals.Instrument == 1) & (tileInstanceCurrent[i] & 2) == 0)
                    {
                        if (!(Globals.Die.ByteBandAdd == 255))
                        {
                            // This expansion overload takes the byte's expansion entry and the
                            // group ID of the tile's first byte, not the device group object used
                            // by the filtered writer.
                            bool flag4 = !Usbs.Usb.eWriteByte_Expansion(tileInstanceCurrent.ByteAddress[i], tileInstanceCurrent.ByteValue[i], tileInstanceCurrent.expansion[i], tileInstanceCurrent.ByteDeviceGroup[0].GroupID);
                            if (flag4)
                            {
                                Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                Usbs.Pb1.Value = 0;
                                result = false;
                            }
                        }
                        else
                        {
                            if (!Usbs.Usb.eWriteByte(tileInstanceCurrent.ByteAddress[i], tileInstanceCurrent.ByteValue[i]))
                            {
                                Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                                Usbs.Pb1.Value = 0;
                                result = false;
                                return result;
                            }
                        }
                    }
                }
                // If an expansion write failed earlier, result is already false here. The bar is
                // still driven full and then empty.
                Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                Usbs.Pb1.Value = 0;
                tileInstanceCurrent = null;
            }
          
            return result;

            
        }

        /// <summary>
        /// 下载全部IC
        /// </summary>
        /// <returns></returns>      

        public static bool WritesAllFilter()
        {
            
            // Before any register write, sends one of two fixed preambles chosen by the selected
            // die name. One die name gets AA86_WriteToFactory. Every other name goes to
            // AA77_WritePasscode, which writes only for its three names. An item must be selected
            // in LstDie. The ack check happens per tile inside WritesAllSlowFilter.
            Usbs.Usb.ToExternalI2C();
            if (Operators.CompareString(MyProject.Forms.Frmmain.LstDie.SelectedItem.ToString(), "ACT85220", false) == 0)
            {
                AA86_WriteToFactory();
            }
            else
            {
                AA77_WritePasscode();
            }

            bool result =WritesAllSlowFilter();
            return result;
        }
        /// <summary>
        /// 下载全部IC_Slow
        /// </summary>
        /// <returns></returns>        
        public static bool WritesAllSlowFilter()
        {
            // Writes every tile of the die with trim merging. The bar's Maximum is the total byte
            // count over all tiles. Value steps once per byte, filtered-out bytes included, so it
            // reaches the total only when every tile has been walked. Example: tiles of 10 and 6
            // bytes give Maximum 16. With no die loaded the result is true.
            byte address = default;
            bool result = true;

            if (Globals.Die is not null)
            {
                bool flag2 = false;
                TileInstancesBLO instances = Globals.Die.instances;
                int num = 0;
                int num2 = instances.count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    num += instances.Item[i].ByteAddress.Count;
                }

                Usbs.Pb1.Maximum = num;
                Usbs.Pb1.Value = 0;
                int num3 = instances.count - 1;
                for (int i = 0; i <= num3; i++)
                {
                    flag2 = Usbs.Usb.DetectI2C(instances.Item[i].tileDeviceGroup.ScanAddress, instances.Item[i].tileDeviceGroup.I2CAddresses.ToArray());
                    int num4 = instances.Item[i].ByteAddress.Count - 1;
                    for (int j = 0; j <= num4; j++)
                    {
                        ToolStripProgressBar pb = Usbs.Pb1;
                        ToolStripProgressBar toolStripProgressBar = pb;
                        toolStripProgressBar.Value++;
                        // Same filter as WritesCurrentSlow: the level is at or below ProductLevel
                        // or Instrument is 1, and indexer bit 1 is clear.
                        if ((instances.Item[i].ByteLevel[j] <= Globals.ProductLevel | Globals.Instrument == 1) & (instances.Item[i][j] & 2) == 0)
                        {
                            if (!(Globals.Die.ByteBandAdd == 255))
                            {
                                // Expansion path: a failed trim read records false, and the loop
                                // still goes on to the write and to the later bytes. The plain
                                // branch below returns at the first failure instead.
                                if (instances.Item[i].ByteTrim[j] != 0)
                                {
                                    if (Usbs.Usb.eReadByte_Expansion(instances.Item[i].ByteAddress[j], ref address, instances.Item[i].expansion[j], instances.Item[i].ByteDeviceGroup[0].GroupID))
                                    {
                                        // Same merge as in the current-tile writer. Example: chip
                                        // 0xF0, trim 0x81, stored 0x2A. 0xF0 & 0x81 = 0x80 and
                                        // 0x2A & 0x7E = 0x2A, so 0xAA is written.
                                        address &= instances.Item[i].ByteTrim[j];
                                        address |= (byte)(instances.Item[i].ByteValue[j] & (instances.Item[i].ByteTrim[j] ^ 255));
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    address = instances.Item[i].ByteValue[j];
                                }
                                // An expansion write failure resets the bar to 0 and marks false,
                                // but the loop keeps going. The Value++ at the next byte then
                                // counts up again from 0.
                                if (!Usbs.Usb.eWriteByte_Expansion(instances.Item[i].ByteAddress[j], address, instances.Item[i].expansion[j], instances.Item[i].ByteDeviceGroup[0].GroupID))
                                {
                                    Usbs.Pb1.Value = num;
                                    Usbs.Pb1.Value = 0;
                                    result = false;
                                }
                            }
                            else
                            {
                                // Plain path: the first failed read or write returns false at
                                // once, leaving the later bytes and tiles unwritten and the bar
                                // where it stands.
                                if (instances.Item[i].ByteTrim[j] != 0)
                                {
                                    if (Usbs.Usb.eReadByte(instances.Item[i].ByteAddress[j], ref address))
                                    {
                                        address &= instances.Item[i].ByteTrim[j];
                                        address |= (byte)(instances.Item[i].ByteValue[j] & (instances.Item[i].ByteTrim[j] ^ 255));
                                    }
                                    else
                                    {
                                        result = false;
                                       return result;
                                    }
                                }
                                else
                                {
                                    address = instances.Item[i].ByteValue[j];
                                }
                                if (!Usbs.Usb.eWriteByte(instances.Item[i].ByteAddress[j], address))
                                {
                                    Usbs.Pb1.Value = num;
                                    Usbs.Pb1.Value = 0;
                                    result = false;
                                    return result;
                                }
                            }
                        }
                    }
                }
                Usbs.Pb1.Value = num;
                Usbs.Pb1.Value = 0;
                instances = null;
            }
          
            return result;
        }
        /// <summary>
        /// 下载指定I2C Address 的reg(Rebate专用)，Mark一定要设置好正确的值
        /// </summary>
        /// <returns></returns>
        public static bool WritesFilterFollowI2c(byte I2cAddr, List<BRegister> bRegister)
        {

            // Same preamble choice as WritesAllFilter. It then writes only the tiles whose device
            // group lists I2cAddr, widening each byte's preserved mask with the Mark from
            // bRegister. The caller's Mark values decide which extra bits keep the chip's current
            // content.
            Usbs.Usb.ToExternalI2C();
            if (Operators.CompareString(MyProject.Forms.Frmmain.LstDie.SelectedItem.ToString(), "ACT85220", false) == 0)
            {
                AA86_WriteToFactory();
            }
            else
            {
                AA77_WritePasscode();
            }

            bool result = WritesSlowFilterWithMark(I2cAddr, bRegister);
                return result;
     
    }
    /// <summary>
    /// 全部下载(Mark)_Slow模式
    /// </summary>
    /// <returns></returns>
    public static bool WritesSlowFilterWithMark(byte I2cAddr,List<BRegister> bRegister)
    {
        // Touches only the tiles whose I2CAddresses contain I2cAddr; other tiles are skipped with
        // no bus traffic. A matching tile that does not ack ends the method with false, even if
        // earlier tiles were already written. No progress bar is used here. With no die loaded the
        // result is true.
        byte address = default;
        bool result = true;

        if (Globals.Die is not null)
        {
            bool flag2 = false;
            TileInstancesBLO instances = Globals.Die.instances;
            int num2 = instances.count - 1;
            for (int i = 0; i <= num2; i++)
            {
                if (!instances.Item[i].tileDeviceGroup.I2CAddresses.Contains(I2cAddr))
                {
                    continue;
                }
                if (!Usbs.Usb.DetectI2C(instances.Item[i].tileDeviceGroup.ScanAddress, instances.Item[i].tileDeviceGroup.I2CAddresses.ToArray()))
                {
                    return false;
                }
                int num4 = instances.Item[i].ByteAddress.Count - 1;
                for (int j = 0; j <= num4; j++)
                {
                    // The preserved mask starts as the byte's ByteTrim and gains the Mark of the
                    // first bRegister entry with the same address; the break ignores any later
                    // duplicates. Example: trim 0x0F and Mark 0x30 give mask 0x3F. The mask is
                    // built before the level filter, so it is also built for bytes that are then
                    // skipped.
                    byte maxValue = instances.Item[i].ByteTrim[j];
                    int num5 = bRegister.Count - 1;
                    for (int k = 0; k <= num5; k++)
                    {
                        if (bRegister[k].Address == instances.Item[i].ByteAddress[j])
                        {
                            maxValue |= bRegister[k].Mark;
                            break;
                            
                        }
                    }

                    if ((instances.Item[i].ByteLevel[j] <= Globals.ProductLevel | Globals.Instrument == 1) & (instances.Item[i][j] & 2) == 0)
                    {
                        if (!(Globals.Die.ByteBandAdd == 255))
                        {
                            // A mask of 0 means ByteValue is written as it is. Otherwise a
                            // read-modify-write keeps the masked bits. Example: mask 0x3F, chip
                            // 0x55, stored 0xC0. 0x55 & 0x3F = 0x15 and 0xC0 & 0xC0 = 0xC0, so
                            // 0xD5 is written.
                            if (maxValue != 0)
                            {
                                if (Usbs.Usb.eReadByte_Expansion(instances.Item[i].ByteAddress[j], ref address, instances.Item[i].expansion[j], instances.Item[i].ByteDeviceGroup[0].GroupID))
                                {
                                    address &= maxValue;
                                    address |= (byte)(instances.Item[i].ByteValue[j] & (maxValue ^ 255));
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                address = instances.Item[i].ByteValue[j];
                            }
                            if (!Usbs.Usb.eWriteByte_Expansion(instances.Item[i].ByteAddress[j], address, instances.Item[i].expansion[j], instances.Item[i].ByteDeviceGroup[0].GroupID))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            // The plain branch returns false at the first failed read or write.
                            // The expansion branch above only records the failure and carries on.
                            if (maxValue != 0)
                            {

                                if (Usbs.Usb.eReadByte(instances.Item[i].ByteAddress[j], ref address))
                                {
                                    address &= maxValue;
                                    address |= (byte)(instances.Item[i].ByteValue[j] & (maxValue ^ 255));
                                }
                                else
                                {
                                    result = false;
                                    return result;
                                }
                            }
                            else
                            {
                                address = instances.Item[i].ByteValue[j];
                            }
                            if (!Usbs.Usb.eWriteByte(instances.Item[i].ByteAddress[j], address))
                            {
                                result = false;
                                return result;
                            }
                        }
                    }
                }
            }
            instances = null;
        }
       
        return result;
    }
    /// <summary>
    /// 全部下载 (多Die)
    /// </summary>
    /// <returns></returns>
    public static bool WritesAll()
        {
            
            // Same preamble as WritesAllFilter, then the quick or slow path by
            // Mfunction.I2CQuickMode. Neither path merges trim bits; stored values are written
            // whole.
            Usbs.Usb.ToExternalI2C();
            if (Operators.CompareString(MyProject.Forms.Frmmain.LstDie.SelectedItem.ToString(), "ACT85220", false) == 0)
            {
                AA86_WriteToFactory();
            }
            else
            {
                AA77_WritePasscode();
            }

            bool i2CQuickMode = Mfunction.I2CQuickMode;
            bool result;
            if (i2CQuickMode)
            {
                result = WritesAllQuick();
            }
            else
            {
                result = WritesAllSlow();
            }

            return result;
        }
        /// <summary>
        /// 全部下载_Slow
        /// </summary>
        /// <returns></returns>
        public static bool WritesAllSlow()
        {
            // Walks every tile and checks each tile's ack just before writing it. A tile that does
            // not ack returns false at once, leaving the later tiles unwritten. Tiles with a null
            // I2CAddresses list are skipped and the bar is not advanced for their bytes, so the
            // bar can end short of Maximum before the final reset.
            bool result = true;

            if (Globals.Die is not null)
            {
                TileInstancesBLO instances = Globals.Die.instances;
                int num = 0;
                int num2 = instances.count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    num += instances.Item[i].ByteAddress.Count;
                }

                Usbs.Pb1.Maximum = num;
                Usbs.Pb1.Value = 0;
                int num3 = instances.count - 1;
                for (int i = 0; i <= num3; i++)
                {
                    if (instances.Item[i].tileDeviceGroup.I2CAddresses is not null)
                    {
                        if (Usbs.Usb.DetectI2C(instances.Item[i].tileDeviceGroup.ScanAddress, instances.Item[i].tileDeviceGroup.I2CAddresses.ToArray()))
                        {
                            int num4 = instances.Item[i].ByteAddress.Count - 1;
                            for (int j = 0; j <= num4; j++)
                            {
                                ToolStripProgressBar pb = Usbs.Pb1;
                                ToolStripProgressBar toolStripProgressBar = pb;
                                toolStripProgressBar.Value++;
                                // Same filter and ByteBandAdd branch test as the other writers.
                                // Expansion failures are recorded and the loop continues; plain
                                // failures return at once.
                                if ((instances.Item[i].ByteLevel[j] <= Globals.ProductLevel | Globals.Instrument == 1) & (instances.Item[i][j] & 2) == 0)
                                {
                                    if (!(Globals.Die.ByteBandAdd == 255))
                                    {
                                        if (!Usbs.Usb.eWriteByte_Expansion(instances.Item[i].ByteAddress[j], instances.Item[i].ByteValue[j], instances.Item[i].expansion[j], instances.Item[i].ByteDeviceGroup[0].GroupID))
                                        {
                                            Usbs.Pb1.Value = num;
                                            Usbs.Pb1.Value = 0;
                                            result = false;
                                        }
                                    }
                                    else
                                    {
                                        if (!Usbs.Usb.eWriteByte(instances.Item[i].ByteAddress[j], instances.Item[i].ByteValue[j]))
                                        {
                                            Usbs.Pb1.Value = num;
                                            Usbs.Pb1.Value = 0;
                                            result = false;
                                            return result;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            result = false;
                           return result;
                        }
                    }
                }
                Usbs.Pb1.Value = num;
                Usbs.Pb1.Value = 0;
                instances = null;
            }
           
            return result;
        }

        /// <summary>
        ///  全部下载_Quick
        /// </summary>
        /// <returns></returns>
        public static bool WritesAllQuick()
        {
            // Makes one WriteN call per tile instead of one write per byte, and the bar counts
            // tiles. Tiles with TileDisplayLevel 1 are skipped when ProductLevel is 0. Tiles with
            // no I2CAddresses list are skipped silently. A tile that does not ack returns false at
            // once.
            bool result = true;

            if (Globals.Die is not null)
            {
                TileInstancesBLO instances = Globals.Die.instances;
                // Calls ToExternalI2C again, although WritesAll has already called it before
                // reaching here.
                Usbs.Usb.ToExternalI2C();
                Usbs.Pb1.Maximum = instances.count;
                int num = instances.count - 1;
                for (int i = 0; i <= num; i++)
                {
                    if (instances.Item[i].TileDisplayLevel == 1 & Globals.ProductLevel == 0)
                    {
                        continue;
                    }
                    if (instances.Item[i].tileDeviceGroup.I2CAddresses is not null)
                    {
                        if (Usbs.Usb.DetectI2C(instances.Item[i].tileDeviceGroup.ScanAddress, instances.Item[i].tileDeviceGroup.I2CAddresses.ToArray()))
                        {
                            // Value = i + 1 is set only for tiles that ack and get written, so
                            // skipped tiles leave gaps in the bar's count.
                            Usbs.Pb1.Value = i + 1;
                            // result starts true, so the else branch runs and records each tile's
                            // outcome until the first failure. Once result is false, later tiles
                            // are still written through this branch, but their outcomes are not
                            // read, and result stays false.
                            if (!result)
                            {
                                if (!(Globals.Die.ByteBandAdd == 255))
                                {
                                    Usbs.Usb.WriteN_Expansion(instances.Item[i].ByteAddress,
                                                              instances.Item[i].ByteValue, instances.Item[i].ByteLevel, instances.Item[i]._RWType, Globals.ProductLevel, instances.Item[i].expansion, instances.Item[i].ByteDeviceGroup[0].GroupID);
                                }
                                else
                                {
                                    Usbs.Usb.WriteN(instances.Item[i].ByteAddress,
                                                    instances.Item[i].ByteValue, instances.Item[i].ByteLevel, instances.Item[i]._RWType, Globals.ProductLevel);
                                }


                            }
                            else
                            {
                                if (!(Globals.Die.ByteBandAdd == 255))
                                {
                                    result = Usbs.Usb.WriteN_Expansion(instances.Item[i].ByteAddress,
                                                                       instances.Item[i].ByteValue, instances.Item[i].ByteLevel, instances.Item[i]._RWType, Globals.ProductLevel, instances.Item[i].expansion, instances.Item[i].ByteDeviceGroup[0].GroupID);
                                }
                                else
                                {
                                    Usbs.Usb.WriteN(instances.Item[i].ByteAddress,
                                                    instances.Item[i].ByteValue, instances.Item[i].ByteLevel, instances.Item[i]._RWType, Globals.ProductLevel);
                                    if (!Usbs.Usb.WriteIsSuccess())
                                    {
                                        result = false;
                                    }
                                }
                            }
                           
                        }
                        else
                        {
                            result = false;
                           return result;
                        }
                    }
                    
                }
                Usbs.Pb1.Value = 0;
                instances = null;
            }
          
            return result;
        }

        /// <summary>
        /// 检测下载后校验结果
        /// </summary>
        public static void SetCodingUnreaded()
        {

            // Marks rows of the coding grid that hold no device data. num is a running row index
            // across all tiles, starting at -1 so the first byte is row 0. Rows follow tile order,
            // then byte order, which is the numbering the readers use. Each tile's ack is checked
            // afresh, through the FT232 adapter when it is connected and the dongle otherwise.
            // Every row of a tile that does not ack, and every row whose indexer bit 0 is set,
            // gets dashes; other rows keep their content.
            if (Globals.Die is not null)
            {
                int num = -1;
                byte devid = 0;
                int num2 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];
                    bool flag2 = Mfunction.FT232DEVICE.Connected;
                    bool flag3;
                    if (flag2)
                    {
                        // The FT232 detect takes the address list and a by-ref byte, but not the
                        // ScanAddress that the dongle path passes.
                        flag3 = Mfunction.FT232DEVICE.FT232_DetectI2c(ref devid, tileInstanceBLO.tileDeviceGroup.I2CAddresses.ToArray());
                    }
                    else
                    {
                        flag3 = Usbs.Usb.DetectI2C(tileInstanceBLO.tileDeviceGroup.ScanAddress, tileInstanceBLO.tileDeviceGroup.I2CAddresses.ToArray());
                    }
                    int num3 = tileInstanceBLO.ByteAddress.Count - 1;
                    for (int j = 0; j <= num3; j++)
                    {
                        num++;
                        // Non-short-circuit |, so both sides are evaluated. Example: for a tile
                        // that acks, a byte with indexer value 1 gets dashes, and a byte with
                        // value 2 keeps its row.
                        if (!flag3 | (tileInstanceBLO[j] & 1) != 0)
                        {
                            Globals.SetCodingRowString(num, "--------");
                        }
                    }
                    tileInstanceBLO = null;
                }
                return;
            }

            
        }


        /// <summary>
        /// 检测当前Die下载后校验结果
        /// </summary>
        public static void SetCurrentTileCodingUnreaded()
        {
            if (Globals.TileInstanceCurrent is not null)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                int num = -1;
                int num18 = tileInstanceCurrent.ByteAddress.Count - 1;
                for (int i = 0; i <= num18; i++)
                {
                    if (tileInstanceCurrent.ByteLevel[i] > Globals.ProductLevel | (tileInstanceCurrent[i] & 1) != 0)
                    {
                    }
                }
                tileInstanceCurrent = null;
            }
        }

        /// <summary>
        /// 读取当前IC(AsByte=True)(不减速)
        /// </summary>
        /// <returns></returns>
        public static bool ReadbackCurrent()
        {
            // Front for reading the current tile back from the chip: ToExternalI2C, then the ack
            // check (false if it fails), then the quick or slow reader by I2CQuickMode.
            Usbs.Usb.ToExternalI2C();


            bool flag = !Usbs.DetectI2CCurrentN();
            bool result;
            if (flag)
            {
                result = false;

            }
            else
            {
                bool i2CQuickMode = Mfunction.I2CQuickMode;
                if (i2CQuickMode)
                {
                    result = ReadbackCurrentQuick();
                }
                else
                {
                    result = ReadbackCurrentSlow();
                }
            }


            return result;

           
        }
        /// <summary>
        /// 读取当前IC_Slow
        /// </summary>
        /// <returns></returns>
        public static bool ReadbackCurrentSlow()
        {
            // Reads each selected byte of the current tile into Globals.TileCurrent.Summary, then
            // refreshes the combos and tab on the main form. A failed read leaves that Summary
            // entry as it was and makes the result false, but the loop carries on with the
            // remaining bytes.
            bool success = true;
            bool flag10 = true;
            byte readValue = default;
            bool result = false;
            // Gate: when the die's ReadFactory is 0, the current tile's TileDisplayLevel is 0, the
            // global display level is 1 and Instrument is 0, nothing is read and the result is
            // false. This test reads TileInstanceCurrent, so a current tile must exist before the
            // method is called.
            if (Globals.Die.ReadFactory == 0 & Globals.TileInstanceCurrent.TileDisplayLevel == 0 & Globals.glbDisplayLevel == 1 & Globals.Instrument == 0)
            {
            }
            else
            {
                if (Globals.TileInstanceCurrent is not null)
                {
                    TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                    Usbs.Pb1.Maximum = tileInstanceCurrent.ByteAddress.Count;
                    Usbs.Pb1.Value = 0;
                    int num = tileInstanceCurrent.ByteAddress.Count - 1;
                    for (int i = 0; i <= num; i++)
                    {
                        Usbs.Pb1.Value = i;
                        // Each bool becomes -1 or 0 so it can be OR-ed with the integer
                        // ReadFactory. The whole test is nonzero exactly when (level <=
                        // ProductLevel, or ReadFactory != 0, or Instrument == 1) and indexer bit 0
                        // is clear. Example: level 2, ProductLevel 0, ReadFactory 1, indexer value
                        // 0 gives (0 | 1 | 0) & -1 = 1, so the byte is read. With indexer value 1
                        // the right side is 0 and the byte is skipped.
                        if (((-((tileInstanceCurrent.ByteLevel[i] <= Globals.ProductLevel) ? 1 : 0) | Globals.Die.ReadFactory | -((Globals.Instrument == 1) ? 1 : 0)) & -(((tileInstanceCurrent[i] & 1) == 0) ? 1 : 0)) != 0)
                        {
                            if (!(Globals.Die.ByteBandAdd == 255))
                            {
                                flag10 = Usbs.Usb.eReadByte_Expansion(tileInstanceCurrent.ByteAddress[i], ref readValue, tileInstanceCurrent.expansion[i], tileInstanceCurrent.ByteDeviceGroup[0].GroupID);
                            }
                            else
                            {
                                flag10 = Usbs.Usb.eReadByte(tileInstanceCurrent.ByteAddress[i], ref readValue);
                            }
                            if (!flag10)
                            {
                                success = false;
                            }
                            else
                            {
                                // Summary is indexed by the byte's position in the tile, the same
                                // index as ByteAddress.
                                Globals.TileCurrent.Summary[i] = readValue;
                            }
                        }
                    }
                    Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                    Usbs.Pb1.Value = 0;
                    tileInstanceCurrent = null;
                    // The combos and tab refresh from Summary only after all reads are done, and
                    // SetCurrentTileCodingUnreaded runs last.
                    Globals.TileCurrent.Summary.UpdateAllCombo();
                    MyProject.Forms.Frmmain.SetTab();
                    SetCurrentTileCodingUnreaded();
                }
                result = success;
            }
            return result;
        }
        /// <summary>
        /// 读取当前IC_Quick
        /// </summary>
        /// <returns></returns>
        public static bool ReadbackCurrentQuick()
        {
           
            // Reads the current tile in one ReadN1 call, which fills list with the values of the
            // bytes that pass the filter, in order. num then walks list as the loop meets those
            // same bytes. A failed ReadN1 returns false before any Summary entry changes. After a
            // successful read the result is true.
            bool result = false;

            // Same display gate as ReadbackCurrentSlow: when it holds, nothing is read and the
            // result is false.
            if (Globals.Die.ReadFactory == 0 & Globals.TileInstanceCurrent.TileDisplayLevel == 0 & Globals.glbDisplayLevel == 1 & Globals.Instrument == 0)
            {
            }
            else
            {
                if (Globals.TileInstanceCurrent is not null)
                {
                    TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                    List<byte> list = new List<byte>();
                    int num = -1;
                    if (!Usbs.Usb.ReadN1(tileInstanceCurrent.ByteAddress, tileInstanceCurrent.ByteLevel, tileInstanceCurrent._RWType, ref list, Globals.ProductLevel, tileInstanceCurrent.expansion, tileInstanceCurrent.ByteDeviceGroup[0].GroupID))
                    {
                        return false;
                    }

                    int num2 = tileInstanceCurrent.ByteAddress.Count - 1;
                    for (int i = 0; i <= num2; i++)
                    {
                        // Same filter as ReadbackCurrentSlow; num advances only for bytes that
                        // pass it. Example: in bytes 0 to 3, byte 1 has indexer bit 0 set. Bytes
                        // 0, 2 and 3 take list[0], list[1] and list[2], and Summary[1] is left as
                        // it was.
                        if (((-((tileInstanceCurrent.ByteLevel[i] <= Globals.ProductLevel) ? 1 : 0) | Globals.Die.ReadFactory | -((Globals.Instrument == 1) ? 1 : 0)) & -(((tileInstanceCurrent[i] & 1) == 0) ? 1 : 0)) != 0)
                        {
                            num++;
                            Globals.TileCurrent.Summary[i] = list[num];
                        }
                    }
                    tileInstanceCurrent = null;
                    Globals.TileCurrent.Summary.UpdateAllCombo();
                    MyProject.Forms.Frmmain.SetTab();
                    SetCurrentTileCodingUnreaded();
                }
                result = true;

                
            }
        
            return result;
        }

        public static void ReadbackByte(byte address)
        {
            // Refreshes one register from the chip. Only the first tile whose ByteAddress holds
            // address is used, and the loop breaks after it whether or not the read succeeds. The
            // read uses the plain eReadByte overload regardless of ByteBandAdd. A failed read
            // changes nothing.
            bool flag = Globals.Die is null;
            if (!flag)
            {
                int num = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num; i++)
                {
                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];
                    bool flag2 = tileInstanceBLO.ByteAddress.Contains(address);
                    byte value = default;
                    if (flag2)
                    {
                        int num2 = tileInstanceBLO.ByteAddress.IndexOf(address);
                        if (Usbs.Usb.eReadByte(address, ref value))
                        {
                            // Tiles are matched to the current one by name. For the current tile
                            // the value goes into TileCurrent.Summary and the form is refreshed;
                            // for any other tile it goes into that tile's ByteValue.
                            // TileInstanceCurrent must be set whenever a match is found, since its
                            // name is read here.
                            if (Operators.CompareString(tileInstanceBLO.name, Globals.TileInstanceCurrent.name, false) == 0)
                            {
                                Globals.TileCurrent.Summary[num2] = value;
                                Globals.TileCurrent.Summary.UpdateAllCombo();
                                MyProject.Forms.Frmmain.SetTab();
                            }
                            else
                            {
                                tileInstanceBLO.ByteValue[num2] = value;
                            }
                        }
                        break;
                    }
                    tileInstanceBLO = null;
                }
                return;
            }
          

        }        
        public static bool ReadbackAllQuick()
        {
            // Reads every tile with one ReadN1 call each and stores the values in three places:
            // the coding grid row, the tile's ByteValue and the matching TileBuf Summary entry.
            // num is the running grid row across all tiles, and num2 is the index into the current
            // tile's read list. The bar counts tiles. The result is false if any tile fails to ack
            // or read, but the remaining tiles are still read.
            bool flag10 = true;
            if (Globals.Die is not null)
            {
                int num = -1;
                List<byte> list = new List<byte>();
                bool value = false;
                MyProject.Forms.Frmmain.pb1.Maximum = Globals.Die.instances.count;
                MyProject.Forms.Frmmain.pb1.Value = 0;
                int num20 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num20; i++)
                {
                    MyProject.Forms.Frmmain.pb1.Value = i + 1;
                    // A display gate like the current-tile readers' gate, but on TileDisplayLevel
                    // 1 and applied per tile. A gated tile is not read, and num jumps over its
                    // rows so later tiles keep their row numbers. Example: a skipped tile of 8
                    // bytes moves num from -1 to 7, so the next tile's first byte is row 8.
                    if (Globals.Die.ReadFactory == 0 & Globals.Die.instances.Item[i].TileDisplayLevel == 1 & Globals.glbDisplayLevel == 1 & Globals.Instrument == 0)
                    {
                        num += Globals.Die.instances.Item[i].ByteAddress.Count;
                    }
                    else
                    {
                        TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];
                        value = Usbs.Usb.DetectI2C(tileInstanceBLO.tileDeviceGroup.ScanAddress, tileInstanceBLO.tileDeviceGroup.I2CAddresses.ToArray());
                        // The && skips ReadN1 when the tile does not ack.
                        if (value && Usbs.Usb.ReadN1(tileInstanceBLO.ByteAddress, tileInstanceBLO.ByteLevel, tileInstanceBLO._RWType, ref list, Globals.ProductLevel, tileInstanceBLO.expansion, tileInstanceBLO.ByteDeviceGroup[0].GroupID))
                        {
                            int num2 = -1;
                            int num22 = tileInstanceBLO.ByteAddress.Count - 1;
                            for (int j = 0; j <= num22; j++)
                            {
                                num++;
                                if (((-((tileInstanceBLO.ByteLevel[j] <= Globals.ProductLevel) ? 1 : 0) | Globals.Die.ReadFactory | -((Globals.Instrument == 1) ? 1 : 0)) & -(((tileInstanceBLO[j] & 1) == 0) ? 1 : 0)) != 0)
                                {
                                    num2++;
                                    // TileBuf.Item[i] is indexed in step with Die.instances, so
                                    // both must list the tiles in the same order.
                                    Globals.SetCodingRow(num, list[num2]);
                                    tileInstanceBLO.ByteValue[j] = list[num2];
                                    Globals.TileBuf.Item[i].Summary.CtrBytes[j].value = list[num2];

                                }
                                else
                                {
                                    // Filtered-out bytes get dashes, so the grid shows which rows
                                    // were not read.
                                    Globals.SetCodingRowString(num, "--------");
                                }
                            }
                        }
                        else
                        {
                            // A tile that does not ack, or whose read fails, leaves its grid rows
                            // untouched and makes the return value false; num still steps over
                            // its rows.
                            num += tileInstanceBLO.ByteAddress.Count;
                            flag10 = false;
                        }
                        tileInstanceBLO = null;
                    }
                }
                MyProject.Forms.Frmmain.pb1.Value = 0;
                // After the loop, SetCodingUnreaded checks every tile's ack again. It puts dashes
                // in the rows of tiles that do not ack and of bytes with indexer bit 0 set, which
                // covers the rows the else branch above left untouched.
                Globals.TileCurrent.Summary.UpdateAllCombo();
                MyProject.Forms.Frmmain.SetTab();
                SetCodingUnreaded();
            }
            return flag10;
         

        }
        /// <summary>
        /// 多Die连接并回读(SlowMode)
        /// </summary>
        /// <returns></returns>
        public static bool ReadbackAllSlow()
        {
            // Reads every byte of every tile one at a time. The bar's Value doubles as the grid
            // row: it is incremented before each byte, so Value - 1 is that byte's global row.
            // Example: with tiles of 10 and 5 bytes, the third byte of the second tile makes Value
            // 13, and row 12 is written. A failed read marks its row 'FAILURE-' and makes the
            // result false, but reading continues.
            bool flag10 = true;
            if (Globals.Die is not null)
            {
                bool flag20 = false;
                bool readOk = true;
                int num = 0;
                int num21 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num21; i++)
                {
                    num += Globals.Die.instances.Item[i].ByteAddress.Count;
                }

                Usbs.Pb1.Maximum = num;
                Usbs.Pb1.Value = 0;
                int num22 = Globals.Die.instances.count - 1;
                for (int j = 0; j <= num22; j++)
                {
                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[j];
                    flag20 = Usbs.Usb.DetectI2C(tileInstanceBLO.tileDeviceGroup.ScanAddress, tileInstanceBLO.tileDeviceGroup.I2CAddresses.ToArray());
                    if (flag20)
                    {
                        int num24 = tileInstanceBLO.ByteAddress.Count - 1;
                        for (int k = 0; k <= num24; k++)
                        {
                            ToolStripProgressBar pb = Usbs.Pb1;
                            ToolStripProgressBar toolStripProgressBar = pb;
                            toolStripProgressBar.Value++;
                            // Same read filter as the other readers: level, ReadFactory or
                            // Instrument admit the byte, and indexer bit 0 must be clear.
                            if (((-((tileInstanceBLO.ByteLevel[k] <= Globals.ProductLevel) ? 1 : 0) | Globals.Die.ReadFactory | -((Globals.Instrument == 1) ? 1 : 0)) & -(((tileInstanceBLO[k] & 1) == 0) ? 1 : 0)) != 0)
                            {
                                byte value = default;
                                if (!(Globals.Die.ByteBandAdd == 255))
                                {
                                    readOk = Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[k], ref value, tileInstanceBLO.expansion[k], tileInstanceBLO.ByteDeviceGroup[0].GroupID);
                                }
                                else
                                {
                                    readOk = Usbs.Usb.eReadByte(tileInstanceBLO.ByteAddress[k], ref value);
                                }
                                if (!readOk)
                                {
                                    Globals.SetCodingRowString(Usbs.Pb1.Value - 1, "FAILURE-");
                                    flag10 = false;
                                }
                                else
                                {
                                    Globals.SetCodingRow(Usbs.Pb1.Value - 1, value);
                                    // For the current tile, matched by name, only the Summary
                                    // control value changes. Other tiles get both their ByteValue
                                    // and their TileBuf entry updated.
                                    if (Operators.CompareString(tileInstanceBLO.name, Globals.TileInstanceCurrent.name, false) == 0)
                                    {
                                        Globals.TileCurrent.Summary.CtrBytes[k].value = value;
                                    }
                                    else
                                    {
                                        tileInstanceBLO.ByteValue[k] = value;
                                        Globals.TileBuf.Item[j].Summary.CtrBytes[k].value = value;
                                    }
                                }
                            }
                            else
                            {
                                Globals.SetCodingRowString(Usbs.Pb1.Value - 1, "--------");
                            }
                        }
                    }
                    else
                    {
                        // The bar still steps over the rows of a tile that does not ack.
                        Usbs.Pb1.Value += tileInstanceBLO.ByteAddress.Count;
                        flag10 = false;
                    }
                    tileInstanceBLO = null;
                }
                Usbs.Pb1.Value = num;
                Usbs.Pb1.Value = 0;
                Globals.TileCurrent.Summary.UpdateAllCombo();
                MyProject.Forms.Frmmain.SetTab();
                SetCodingUnreaded();
            }
            return flag10;
        }

        public static bool ReadbackCodingToCompare(ref List<byte> RegData)
        {
            // Appends one byte to RegData for each byte that passes a filter, tile by tile and in
            // order. A byte qualifies when (level <= ProductLevel or ReadFactory != 0), indexer
            // bit 0 is clear and ByteVolatile is 0; unlike the readers, Instrument plays no part.
            // RegData is appended to, not cleared. The first failed read returns false, with
            // RegData holding only the bytes added so far. With no die loaded the result is true
            // and nothing is added.
            byte devicenewValue = default;
            bool flag15 = Globals.Die is not null;
            bool result;
            if (flag15)
            {
                bool flag16 = false;
                bool flag17 = true;
                int num15 = 0;
                int num16 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num16; i++)
                {
                    num15 += Globals.Die.instances.Item[i].ByteAddress.Count;
                }
                int num17 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num17; i++)
                {

                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];
                    int num18 = tileInstanceBLO.ByteAddress.Count - 1;
                    for (int j = 0; j <= num18; j++)
                    {
                        if (((-((tileInstanceBLO.ByteLevel[j] <= Globals.ProductLevel) ? 1 : 0) | Globals.Die.ReadFactory) & -(((tileInstanceBLO[j] & 1) == 0) ? 1 : 0) & -((tileInstanceBLO.ByteVolatile[j] == 0) ? 1 : 0)) != 0)
                        {
                            if (!(Globals.Die.ByteBandAdd == 255))
                            {
                                flag17 = Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[j], ref devicenewValue, tileInstanceBLO.expansion[j], tileInstanceBLO.ByteDeviceGroup[0].GroupID);
                            }
                            else
                            {
                                flag17 = Usbs.Usb.eReadByte(tileInstanceBLO.ByteAddress[j], ref devicenewValue);
                            }
                            devicenewValue = tileInstanceBLO.ByteValue[j];
                            if (!flag17)
                            {
                               result = false;
                                return result;
                            }
                            else
                            {
                                // Mark and trim bits are forced to 1 in the appended byte.
                                // Example: 0x31 with mark 0x04 and trim 0x80 gives 0xB5.
                                devicenewValue = (byte)(devicenewValue | tileInstanceBLO.ByteMark[j] | tileInstanceBLO.ByteTrim[j]);
                                RegData.Add(devicenewValue);
                            }
                        }
                    }
                    tileInstanceBLO = null;
                }
            }
            result = true;
                     
            return result;
        }



        /// <summary>
        /// 全部读取IC
        /// </summary>
        /// <returns></returns>
        public static bool ReadbackAll()
        {
            // ToExternalI2C, then the quick or slow reader by I2CQuickMode. There is no up-front
            // ack check here, since both readers check each tile themselves.
            Usbs.Usb.ToExternalI2C();
            bool i2CQuickMode = Mfunction.I2CQuickMode;
            bool result;
            if (i2CQuickMode)
            {
                result = ReadbackAllQuick();
            }
            else
            {
                result = ReadbackAllSlow();
            }
            return result;
        }
        #region 校验

        /// <summary>
        ///  校验当前Die
        /// </summary>
        /// <returns></returns>
        public static string ConfirmCurrent()
        {
            // Returns text, not a flag: 'No Ack Response' when the current tile does not ack,
            // otherwise the Confirm summary from the quick or slow checker.
            Usbs.Usb.ToExternalI2C();

            bool flag = !Usbs.DetectI2CCurrentN();
            string text;
            if (flag)
            {
                text = "No Ack Response";

            }
            else
            {
                bool i2CQuickMode = Mfunction.I2CQuickMode;
                if (i2CQuickMode)
                {
                    text = ConfirmCurrentQuick();
                }
                else
                {
                    text = ConfirmCurrentSlow();
                }
            }
 

            return text;
        }

        /// <summary>
        /// 校验当前Die_Quick
        /// </summary>
        /// <returns></returns>
        public static string ConfirmCurrentQuick()
        {
            // num counts the checked bytes and num2 the mismatches. The tile is read once with
            // ReadN1, and the loop then compares each checked byte with its stored value. With no
            // current tile both counts stay 0 and the text reads 'Confirm 0/0 Bytes(100%)'.
            int num = 0;
            int num2 = 0;
            bool flag3 = Globals.TileInstanceCurrent is not null;
            string text;
            if (flag3)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                List<byte> list = new List<byte>();
                int num3 = -1;
                bool readOk = Usbs.Usb.ReadN1(tileInstanceCurrent.ByteAddress, tileInstanceCurrent.ByteLevel, tileInstanceCurrent._RWType, ref list, Globals.ProductLevel, tileInstanceCurrent.expansion, tileInstanceCurrent.ByteDeviceGroup[0].GroupID);
                Usbs.Pb1.Maximum = tileInstanceCurrent.ByteAddress.Count;
                int num4 = tileInstanceCurrent.ByteAddress.Count - 1;
                for (int i = 0; i <= num4; i++)
                {
                    Usbs.Pb1.Value = i + 1;
                    // The same filter as ReadN1's, so num3 walks the read values in step.
                    if ((tileInstanceCurrent.ByteLevel[i] <= Globals.ProductLevel | Globals.Die.ReadFactory != 0 | Globals.Instrument == 1) & (tileInstanceCurrent[i] & 1) == 0)
                    {
                        num++;
                        num3++;
                        // Mark and volatile bits are forced to 1 on both sides, so they never
                        // count as a mismatch. Example: read 0x35, stored 0x31, mark 0x04 gives
                        // 0x35 on both sides, a match. A failed read counts as a mismatch.
                        if (!readOk || !((list[num3] | tileInstanceCurrent.ByteMark[i] | tileInstanceCurrent.ByteVolatile[i]) == (tileInstanceCurrent.ByteValue[i] | tileInstanceCurrent.ByteMark[i] | tileInstanceCurrent.ByteVolatile[i])))
                        {
                            num2++;
                        }
                    }
                }
                Usbs.Pb1.Value = 0;
                tileInstanceCurrent = null;
            }
            // Zero checked bytes is reported as 100% rather than dividing by zero. Otherwise the
            // percentage is floor((num - num2) * 100 / num). Example: 13 matches out of 15 gives
            // 86.67, shown as 86%. The multiplication is checked, so an overflow throws instead of
            // wrapping.
            if (num == 0)
            {
                text = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(100%)";
            }
            else
            {
                text = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(" + Conversions.ToString(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num)))) + "%)";
            }
            return text;
          
        }
        /// <summary>
        /// 校验当前Die_Slow
        /// </summary>
        /// <returns></returns>
        public static string ConfirmCurrentSlow()
        {
            // Byte-by-byte counterpart of ConfirmCurrentQuick. Its filter is narrower: only level
            // <= ProductLevel and indexer bit 0 clear, without the ReadFactory and Instrument
            // cases. Reads go through eReadByte1 with the byte's expansion entry, whatever
            // ByteBandAdd is. A failed read counts as a mismatch.
            int num = 0;
            int num2 = 0;
            bool flag3 = Globals.TileInstanceCurrent is not null;
            string text;
            if (flag3)
            {
                TileInstanceBLO tileInstanceCurrent = Globals.TileInstanceCurrent;
                Usbs.Pb1.Maximum = tileInstanceCurrent.ByteAddress.Count;
                Usbs.Pb1.Value = 0;
                int num3 = tileInstanceCurrent.ByteAddress.Count - 1;
                for (int i = 0; i <= num3; i++)
                {
                    Usbs.Pb1.Value = i;
                    if (tileInstanceCurrent.ByteLevel[i] <= Globals.ProductLevel & (tileInstanceCurrent[i] & 1) == 0)
                    {
                        num++;
                        byte b = default;
                        if (!Usbs.Usb.eReadByte1(tileInstanceCurrent.ByteAddress[i], ref b, tileInstanceCurrent.expansion[i]))
                        {
                            num2++;
                        }
                        else
                        {
                            // Mark and volatile bits are forced to 1 on both sides before the
                            // compare. Example: chip 0x7F, stored 0x3F, volatile 0x40 gives 0x7F
                            // on both sides, a match.
                            if (!((b | tileInstanceCurrent.ByteMark[i] | tileInstanceCurrent.ByteVolatile[i]) == ((int)tileInstanceCurrent.ByteValue[i] | (int)tileInstanceCurrent.ByteMark[i] | (int)tileInstanceCurrent.ByteVolatile[i])))
                            {
                                num2++;
                            }
                        }
                    }
                }
                Usbs.Pb1.Value = tileInstanceCurrent.ByteAddress.Count;
                Usbs.Pb1.Value = 0;
                tileInstanceCurrent = null;
            }
            if (num == 0)
            {
                text = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(100%)";
            }
            else
            {
                text = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(" + Conversions.ToString(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num)))) + "%)";
            }
            return text;
        }
        /// <summary>
        /// 全部校验 (多Die)
        /// </summary>
        /// <returns></returns>
        public static string ConfirmAll(bool isFlash=false)
        {
            // Confirms the whole die on whichever adapter is present. When the FT232 is connected,
            // its helper does the whole job. Otherwise the dongle must open and ack through the
            // parameterless DetectI2C; if either step fails, the result is the text 'False' from
            // Conversions.ToString. isFlash is passed through, and in ConfirmAllSlow it raises the
            // level limit to 3.
            Usbs.Usb.ToExternalI2C();



            bool connected = Mfunction.FT232DEVICE.Connected;
            string text;
            if (connected)
            {
                text = Mfunction.FT232DEVICE.FT232_ConfirmAll(isFlash);
            }
            else
            {
                if (Usbs.Usb.OpenDeviceUSB())
                {
                    if (!Usbs.Usb.DetectI2C())
                    {
                        text = Conversions.ToString(false);
                    }
                    else
                    {
                        text = ConfirmAllSlow(isFlash);
                    }
                }
                else
                {
                    text = Conversions.ToString(false);
                }
            }
            return text;
      
        }

        public static string GroupIDConfirmAllBit(byte I2CAddr)
        {
            // Confirms only the tiles whose device group lists I2CAddr, bit by bit through
            // Globals.ConfirmAllBitsInByte, and builds a text log of failures. A failed read adds
            // a line with timestamp, group ID, expansion and address, then 'I2C error'. A
            // mismatching byte adds a hex line with group ID, expansion, address, chip value and
            // stored value. When at least one byte was checked the log is returned, so an
            // all-match run returns an empty string, and Confirm_Status holds the percentage.
            string text = "";
            Usbs.Usb.ToExternalI2C();
            bool connected = Mfunction.FT232DEVICE.Connected;
            string text2;
            if (connected)
            {
                text2 = Mfunction.FT232DEVICE.GroupIDConfirmAllBit(I2CAddr);
            }
            else
            {
                if (Usbs.Usb.OpenDeviceUSB())
                {
                    if (!Usbs.Usb.DetectI2C())
                    {
                        text2 = Conversions.ToString(false);
                    }
                    else
                    {
                        int num = 0;
                        int num2 = 0;
                        if (Globals.Die is not null)
                        {
                            int productLevel = Globals.ProductLevel;
                            int num3 = 0;
                            int num4 = Globals.Die.instances.count - 1;
                            for (int i = 0; i <= num4; i++)
                            {
                                num3 += Globals.Die.instances.Item[i].ByteAddress.Count;
                            }

                            Usbs.Pb1.Maximum = num3;
                            Usbs.Pb1.Value = 0;
                            int num5 = Globals.Die.instances.count - 1;
                            for (int i = 0; i <= num5; i++)
                            {
                                TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];


                                // Tiles for other addresses still advance the bar by their byte
                                // count, which keeps Value - 1 equal to the global grid row for
                                // the later tiles.
                                if (Globals.Die.instances.Item[i].tileDeviceGroup.I2CAddresses.Contains(I2CAddr))
                                {
                                    int num6 = tileInstanceBLO.ByteAddress.Count - 1;
                                    for (int j = 0; j <= num6; j++)
                                    {
                                        ToolStripProgressBar pb = Usbs.Pb1;
                                        ToolStripProgressBar toolStripProgressBar = pb;
                                        toolStripProgressBar.Value++;
                                        // Only bytes with level <= ProductLevel and indexer bit 0
                                        // clear are checked, and each one counts once in num.
                                        if (tileInstanceBLO.ByteLevel[j] <= productLevel & (tileInstanceBLO[j] & 1) == 0)
                                        {
                                            num++;
                                            byte b = default;
                                            // The group ID comes from the byte's own
                                            // ByteDeviceGroup entry, not from entry 0 as in the
                                            // writers.
                                            bool flag6 = !Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[j], ref b, tileInstanceBLO.expansion[j], tileInstanceBLO.ByteDeviceGroup[j].GroupID);
                                            checked
                                            {
                                                if (flag6)
                                                {
                                                    text += Environment.NewLine;
                                                    text += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                                    text += "     ";
                                                    text += tileInstanceBLO.ByteDeviceGroup[j].GroupID.ToString();
                                                    text += "     ";
                                                    text += tileInstanceBLO.expansion[j].ToString();
                                                    text += "     ";
                                                    text += Mfunction.Hexval(tileInstanceBLO.ByteAddress[j]);
                                                    // 'I2C error' is appended directly after the hex
                                                    // address, without the spacing the other fields get.
                                                    text += "I2C error";
                                                    num2++;

                                                    continue;
                                                }
                                                else

                                                {
                                                    // The last argument is 0 here.
                                                    // GroupIDConfirmAllBitExceptTrim passes the byte's
                                                    // ByteTrim in this place, and that is the only
                                                    // difference between the two methods on the dongle
                                                    // path.
                                                    if (!Globals.ConfirmAllBitsInByte(Usbs.Pb1.Value - 1, b, tileInstanceBLO.ByteValue[j], 0))
                                                    {

                                                        text += Environment.NewLine;
                                                        text += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.ByteDeviceGroup[j].GroupID);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.expansion[j]);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.ByteAddress[j]);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(b);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.ByteValue[j]);
                                                        num2++;

                                                    }
                                                }

                                            }
                                        }
                                        else

                                        {

                                            // Rows of filtered-out bytes get dashes, so every row
                                            // the bar passes is accounted for in the grid.
                                            Globals.SetCodingRowString(Usbs.Pb1.Value - 1, "--------");
                                        }
                                    }
                                }
                                else
                                {
                                    ToolStripProgressBar pb = Usbs.Pb1;
                                    ToolStripProgressBar toolStripProgressBar = pb;
                                    toolStripProgressBar.Value += Globals.Die.instances.Item[i].ByteAddress.Count;
                                }
                                tileInstanceBLO = null;
                            }
                            Usbs.Pb1.Value = num3;
                            Usbs.Pb1.Value = 0;
                        }
                        if (num == 0)
                        {
                            Mfunction.Confirm_Status = "Confirm(100%)";
                            text2 = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(100%)";

                        }
                        else
                        {
                            // Example: 20 checked bytes with 3 mismatches set Confirm_Status to
                            // 'Confirm(85%)' and return the three log lines.
                            Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num)))) + "%)";
                            text2 = text;
                          
                        }


                    }
                        
                }
                else
                {
                    text2 = Conversions.ToString(false);

                }
            }

            return text2;
        }

        public static string GroupIDConfirmAllBitExceptTrim(byte I2CAddr)
        {
            // Same walk, log format and return rules as GroupIDConfirmAllBit. The FT232 path calls
            // the matching ExceptTrim helper.
            string text = "";
            Usbs.Usb.ToExternalI2C();
            bool connected = Mfunction.FT232DEVICE.Connected;
            string text2;
            if (connected)
            {
                text2 = Mfunction.FT232DEVICE.GroupIDConfirmAllBitExceptTrim(I2CAddr);
            }
            else
            {
                if (Usbs.Usb.OpenDeviceUSB())
                {
                    if (!Usbs.Usb.DetectI2C())
                    {
                        text2 = Conversions.ToString(false);
                    }
                    else
                    {
                        int num = 0;
                        int num2 = 0;
                        if (Globals.Die is not null)
                        {
                            int productLevel = Globals.ProductLevel;
                            int num3 = 0;
                            int num4 = Globals.Die.instances.count - 1;
                            for (int i = 0; i <= num4; i++)
                            {
                                num3 += Globals.Die.instances.Item[i].ByteAddress.Count;
                            }

                            Usbs.Pb1.Maximum = num3;
                            Usbs.Pb1.Value = 0;
                            int num5 = Globals.Die.instances.count - 1;
                            for (int i = 0; i <= num5; i++)
                            {
                                TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];


                                if (Globals.Die.instances.Item[i].tileDeviceGroup.I2CAddresses.Contains(I2CAddr))
                                {
                                    int num6 = tileInstanceBLO.ByteAddress.Count - 1;
                                    for (int j = 0; j <= num6; j++)
                                    {
                                        ToolStripProgressBar pb = Usbs.Pb1;
                                        ToolStripProgressBar toolStripProgressBar = pb;
                                        toolStripProgressBar.Value++;
                                        if (tileInstanceBLO.ByteLevel[j] <= productLevel & (tileInstanceBLO[j] & 1) == 0)
                                        {
                                            num++;
                                            byte b = default;
                                            bool flag6 = !Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[j], ref b, tileInstanceBLO.expansion[j], tileInstanceBLO.ByteDeviceGroup[j].GroupID);
                                            checked
                                            {
                                                if (flag6)
                                                {
                                                    text += Environment.NewLine;
                                                    text += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                                    text += "     ";
                                                    text += tileInstanceBLO.ByteDeviceGroup[j].GroupID.ToString();
                                                    text += "     ";
                                                    text += tileInstanceBLO.expansion[j].ToString();
                                                    text += "     ";
                                                    text += Mfunction.Hexval(tileInstanceBLO.ByteAddress[j]);
                                                    text += "I2C error";
                                                    num2++;
                                                    continue ;
                                                }
                                                else

                                                {
                                                    // ByteTrim is passed as the fourth argument to
                                                    // ConfirmAllBitsInByte, where GroupIDConfirmAllBit
                                                    // passes 0.
                                                    if (!Globals.ConfirmAllBitsInByte(Usbs.Pb1.Value - 1, b, tileInstanceBLO.ByteValue[j], tileInstanceBLO.ByteTrim[j]))
                                                    {
                                                        text += Environment.NewLine;
                                                        text += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.ByteDeviceGroup[j].GroupID);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.expansion[j]);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.ByteAddress[j]);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(b);
                                                        text += "     ";
                                                        text += Mfunction.Hexval(tileInstanceBLO.ByteValue[j]);
                                                        num2++;
                                                        
                                                    }
                                                }

                                            }
                                        }
                                        else

                                        {

                                            Globals.SetCodingRowString(Usbs.Pb1.Value - 1, "--------");
                                        }
                                    }
                                }
                                else
                                {
                                    ToolStripProgressBar pb = Usbs.Pb1;
                                    ToolStripProgressBar toolStripProgressBar = pb;
                                    toolStripProgressBar.Value += Globals.Die.instances.Item[i].ByteAddress.Count;
                                }
                                tileInstanceBLO = null;
                            }
                            Usbs.Pb1.Value = num3;
                            Usbs.Pb1.Value = 0;
                        }
                        if (num == 0)
                        {
                            Mfunction.Confirm_Status = "Confirm(100%)";
                            text2 = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(100%)";

                        }
                        else
                        {
                            Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num)))) + "%)";
                            text2 = text;

                        }


                    }

                }
                else
                {
                    text2 = Conversions.ToString(false);

                }
            }

            return text2;
        }


        public static string CompareCMIAll()
        {
            // Chooses the adapter as ConfirmAll does, but a failure to open or ack returns the
            // text 'Fail', and CompareCMI does the work.
            Usbs.Usb.ToExternalI2C();
            bool connected = Mfunction.FT232DEVICE.Connected;
            string text;
            if (connected)
            {
                text = Mfunction.FT232DEVICE.FT232_CompareCMI();
            }
            else
            {
                if (Usbs.Usb.OpenDeviceUSB())
                {
                    if (!Usbs.Usb.DetectI2C())
                    {
                        text = "Fail";
                    }
                    else
                    {
                        text = CompareCMI();
                    }
                }
                else
                {
                    text = "Fail";
                }
            }
            return text;
        }
        public static string AA83_CompareCMIAll()
        {
            // Same shape as CompareCMIAll, but it calls the AA83 variants, and a failure to open
            // or ack returns 'False'.
            Usbs.Usb.ToExternalI2C();
            bool connected = Mfunction.FT232DEVICE.Connected;
            string text;
            if (connected)
            {
                text = Mfunction.FT232DEVICE.FT232_AA83_CompareCMI();
            }
            else
            {
                if (Usbs.Usb.OpenDeviceUSB())
                {
                    if (!Usbs.Usb.DetectI2C())
                    {
                        text = Conversions.ToString(false);
                    }
                    else
                    {
                        text = AA83_CompareCMI();
                    }
                }
                else
                {
                    text = Conversions.ToString(false);
                }
            }
            return text;
        }

        public static string CompareCMI()
        {
            // Reads every tile with ReadN1 and compares the values with the stored ones, ignoring
            // trim, mark and volatile bits, and builds a list of mismatching register addresses.
            // The level limit is 3 when glb_stt_unlock, Instrument 1 or ReadFactory 1 holds, and 0
            // otherwise. It is used both for ReadN1 and for the loop filter so the two stay
            // aligned. The bar counts tiles.
            string result = "";
            int num = 0;
            int num2 = 0;
            if (Globals.Die is not null)
            {
                int num3 = -1;
                List<byte> list = new List<byte>();
                int num17 = Globals.ProductLevel;
                // Non-short-circuit |, so all three conditions are evaluated. The ProductLevel
                // value assigned just above is always replaced by 3 or 0.
                bool flag16 = Globals.glb_stt_unlock | Globals.Instrument == 1 | Globals.Die.ReadFactory == 1;

                if (flag16)
                {
                    num17 = 3;
                }
                else
                {
                    num17 = 0;
                }
                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;
                int num18 = Globals.Die.instances.count - 1;
                for (int j = 0; j <= num18; j++)
                {
                    Usbs.Pb1.Value = j + 1;

                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[j];
         
                    int num20 = 0;
                    bool readOk = Usbs.Usb.ReadN1(tileInstanceBLO.ByteAddress, tileInstanceBLO.ByteLevel, tileInstanceBLO._RWType, ref list, num17, tileInstanceBLO.expansion, tileInstanceBLO.ByteDeviceGroup[0].GroupID);
                    int num21 = -1;
                    int num22 = tileInstanceBLO.ByteAddress.Count - 1;
                    for (int i = 0; i <= num22; i++)
                    {
                        if (tileInstanceBLO.ByteLevel[i] <= num17 & (tileInstanceBLO[i] & 1) == 0)
                        {
                            num++;
                            num21++;

                            // num21 counts the bytes kept so far, as ReadN1 keeps them: bit-0 bytes
                            // and bytes above the level are both left out. A tile whose read
                            // failed lists every checked byte.
                            if (!readOk || !((tileInstanceBLO.ByteValue[i] | tileInstanceBLO.ByteTrim[i] | tileInstanceBLO.ByteMark[i] | tileInstanceBLO.ByteVolatile[i]) == (list[num21] | tileInstanceBLO.ByteTrim[i] | tileInstanceBLO.ByteMark[i] | tileInstanceBLO.ByteVolatile[i])))
                            {
                                // The tile name heads its errors and is written only before the
                                // tile's first error; num20 counts errors within the tile.
                                // Addresses then run five to a line, and a new indented line
                                // starts at errors 0, 5, 10 and so on. Example: seven errors give
                                // the name, one line of five addresses and one line of two.
                                if (num20 == 0)
                                {
                                    result += Environment.NewLine;
                                    result += tileInstanceBLO.name;
                                    result += ":";
                                }
                                if (num20 % 5 == 0)
                                {
                                    result += Environment.NewLine;
                                    result += "      ";

                                }
                                else

                                {
                                    result += "      ";
                                }
                                // Each address is written as '0x' followed by the Hexval text.
                                result = result + "0x" + Mfunction.Hexval(Conversions.ToInteger(tileInstanceBLO.ByteAddress[i]));
                                num2++;
                                num20++;

                            }

                        }
                    }
                    tileInstanceBLO = null;
                }
                Usbs.Pb1.Value = 0;
            }
            // Zero checked bytes gives 'Pass - Confirm 0 byte'. Otherwise the floored percentage
            // decides: exactly 100 is a Pass, and anything lower is a Fail with the address list
            // appended. Example: 199 matches out of 200 gives 99.5, floored to 99, so one mismatch
            // in 200 still fails.
            bool flag21 = num == 0;
            string result2;
            if (flag21)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                result2 = "Pass - Confirm 0 byte";
            }
            else
            {
                int num23 = Conversions.ToInteger(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num))));
                if (num23 == 100)
                {
                    Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(num23) + "%)";
                    result2 = "Pass(Confirm " + Conversions.ToString(num23) + "%)";
                }
                else
                {
                    Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(num23) + "%)";
                    result2 = "Fail(Confirm " + Conversions.ToString(num23) + "%). List of error registers:" + result;
                }
            }

            return result2;
        }
        public static string AA83_CompareCMI()
        {
            // Two-phase compare. First, register 0xAF on devices 0xE0, 0xE2, 0xE4 and 0xE6 gets
            // three fixed writes, and the tiles are checked at level 3. Tiles served by 0xE0
            // compare only registers 22 and 18, exactly; other tiles go through ReadN1 with masked
            // bits ignored. Next, WriteBitEX is applied to the four devices, register 0xAF is set
            // to 0, and every tile is read again at level 0, passing over registers 22 and 18.
            // Errors from both phases share one list.
            string result = "";
            int num = 0;
            int num2 = 0;
            if (Globals.Die is not null)
            {
                int num3 = -1;
                List<byte> list = new List<byte>();
                int num17 = Globals.ProductLevel;


                // bRegister3 holds two fixed entries: address 22 (value 128, mark 240) and address
                // 18 (value 255, mark 255). It is handed to WriteBitEX after the first phase.
                BRegister bRegister = new BRegister(0, 0, 0);
                bRegister.Address = 22;
                bRegister.Value = 128;
                bRegister.Mark = 240;
                BRegister bRegister2 = new BRegister(0, 0, 0);
                bRegister2.Address = 18;
                bRegister2.Value = byte.MaxValue;
                bRegister2.Mark = byte.MaxValue;
                List<BRegister> bRegister3 = new List<BRegister>
            {
                 bRegister,bRegister2
            };


                num17 = 3;
                // Three writes per device to register 0xAF, in the same order for each of the four
                // devices. Their results are not checked, and they all run before the first
                // comparison.
                Usbs.Usb.eWriteByte((byte)0xE0, (byte)0xAF, (byte)0x56);
                Usbs.Usb.eWriteByte((byte)0xE0, (byte)0xAF, (byte)0xB1);
                Usbs.Usb.eWriteByte((byte)0xE0, (byte)0xAF, (byte)0x4D);

                Usbs.Usb.eWriteByte((byte)0xE2, (byte)0xAF, (byte)0x56);
                Usbs.Usb.eWriteByte((byte)0xE2, (byte)0xAF, (byte)0xB1);
                Usbs.Usb.eWriteByte((byte)0xE2, (byte)0xAF, (byte)0x4D);

                Usbs.Usb.eWriteByte((byte)0xE4, (byte)0xAF, (byte)0x56);
                Usbs.Usb.eWriteByte((byte)0xE4, (byte)0xAF, (byte)0xB1);
                Usbs.Usb.eWriteByte((byte)0xE4, (byte)0xAF, (byte)0x4D);

                Usbs.Usb.eWriteByte((byte)0xE6, (byte)0xAF, (byte)0x56);
                Usbs.Usb.eWriteByte((byte)0xE6, (byte)0xAF, (byte)0xB1);
                Usbs.Usb.eWriteByte((byte)0xE6, (byte)0xAF, (byte)0x4D);


                int num18 = Globals.Die.instances.count - 1;
                for (int j = 0; j <= num18; j++)
                {

                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[j];

                    bool flag24 = tileInstanceBLO.tileDeviceGroup.I2CAddresses.Contains((byte)0xE0);

                    if (flag24)
                    {
                        // IndexOf returns -1 when the register is absent, and the checks below
                        // need a position greater than 0. These two reads compare the raw chip
                        // byte with ByteValue, with no masking. Neither read adds to num, so a
                        // mismatch here counts as an error but not as a checked byte.
                        int varaddress = tileInstanceBLO.ByteAddress.IndexOf(22);
                        int vartrim = tileInstanceBLO.ByteAddress.IndexOf(18);

                        if(varaddress>0)
                        {
                            byte newValue = default;
                            if (Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[varaddress], ref newValue, tileInstanceBLO.expansion[varaddress], tileInstanceBLO.ByteDeviceGroup[varaddress].GroupID))
                            {
                                if (!(newValue == tileInstanceBLO.ByteValue[varaddress]))
                                {

                                    // No tile-name header in this method: addresses from all tiles
                                    // run five to a line, and num2 is the running error count
                                    // across both phases.
                                    if (num2 % 5 == 0)
                                    {
                                        result += Environment.NewLine;

                                    }
                                    else

                                    {
                                        result += "      ";
                                    }
                                    result = result + "0x" + Mfunction.Hexval(Conversions.ToInteger(tileInstanceBLO.ByteAddress[varaddress]));
                                    num2 = checked(num2 + 1);
                                }
                            }
                        }

                        if (vartrim > 0)
                        {
                            byte newValue2 = default;
                            if (Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[vartrim], ref newValue2, tileInstanceBLO.expansion[vartrim], tileInstanceBLO.ByteDeviceGroup[vartrim].GroupID))
                            {
                                if (!(newValue2 == (tileInstanceBLO.ByteValue[vartrim])))
                                {
                                    if (num2 % 5 == 0)
                                    {
                                        result += Environment.NewLine;

                                    }
                                    else
                                    {
                                        result += "      ";
                                    }
                                    result = result + "0x" + Mfunction.Hexval(Conversions.ToInteger(tileInstanceBLO.ByteAddress[vartrim]));
                                    num2 = checked(num2 + 1);
                                }
                            }
                        }
                    }


                    else

                    {


                        // Tiles not served by 0xE0 are read with ReadN1 at level 3 and compared
                        // with trim, mark and volatile bits ignored, as in CompareCMI.
                        bool readOk = Usbs.Usb.ReadN1(tileInstanceBLO.ByteAddress, tileInstanceBLO.ByteLevel, tileInstanceBLO._RWType, ref list, num17, tileInstanceBLO.expansion, tileInstanceBLO.ByteDeviceGroup[0].GroupID);
                        int num21 = -1;
                        int num22 = tileInstanceBLO.ByteAddress.Count - 1;
                        for (int i = 0; i <= num22; i++)
                        {
                            if (tileInstanceBLO.ByteLevel[i] <= num17 & (tileInstanceBLO[i] & 1) == 0)
                            {
                                num++;
                                num21++;

                                if (!readOk || !((tileInstanceBLO.ByteValue[i] | tileInstanceBLO.ByteTrim[i] | tileInstanceBLO.ByteMark[i] | tileInstanceBLO.ByteVolatile[i]) == (list[num21] | tileInstanceBLO.ByteTrim[i] | tileInstanceBLO.ByteMark[i] | tileInstanceBLO.ByteVolatile[i])))
                                {
                             
                                    if (num2 % 5 == 0)
                                    {
                                        result += Environment.NewLine;

                                    }
                                    else

                                    {
                                        result += "      ";
                                    }
                                    result = result + "0x" + Mfunction.Hexval(Conversions.ToInteger(tileInstanceBLO.ByteAddress[i]));
                                    num2 = checked(num2 + 1);
                                    

                                }

                            }
                        }
                        tileInstanceBLO = null;
                    }
                }
                // WriteBitEX goes to devices 224, 226, 228 and 230, which are 0xE0 to 0xE6, with
                // the two fixed registers, before register 0xAF is cleared below.
                MyProject.Forms.Frmmain.WriteBitEX(224, bRegister3);
                MyProject.Forms.Frmmain.WriteBitEX(226, bRegister3);
                MyProject.Forms.Frmmain.WriteBitEX(228, bRegister3);
                MyProject.Forms.Frmmain.WriteBitEX(230, bRegister3);


                // The second phase uses level 0 for both ReadN1 and the loop filter.
                num17 = 0;
                Usbs.Usb.eWriteByte((byte)0xE0, (byte)0xAF, (byte)0x00);

                Usbs.Usb.eWriteByte((byte)0xE2, (byte)0xAF, (byte)0x00);

                Usbs.Usb.eWriteByte((byte)0xE4, (byte)0xAF, (byte)0x00);

                Usbs.Usb.eWriteByte((byte)0xE6, (byte)0xAF, (byte)0x00);

                int num27 = Globals.Die.instances.count - 1;
                for (int j = 0; j <= num27; j++)
                {

                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[j];

                
                    bool readOk = Usbs.Usb.ReadN1(tileInstanceBLO.ByteAddress, tileInstanceBLO.ByteLevel, tileInstanceBLO._RWType, ref list, num17, tileInstanceBLO.expansion, tileInstanceBLO.ByteDeviceGroup[0].GroupID);
                    int num21 = -1;
                    int num22 = tileInstanceBLO.ByteAddress.Count - 1;
                    for (int i = 0; i <= num22; i++)
                    {
                        if (tileInstanceBLO.ByteLevel[i] <= num17 & (tileInstanceBLO[i] & 1) == 0)
                        {
                            num++;
                            num21++;

                            // Registers 22 and 18 are passed over only after num and num21 have
                            // advanced. Each still counts as a checked byte and keeps the list
                            // index aligned, but neither can count as an error in this phase.
                            if (tileInstanceBLO.ByteAddress[i] == 22 | tileInstanceBLO.ByteAddress[i] == 18)
                            {
                                continue;

                            }

                            if (!readOk || !((tileInstanceBLO.ByteValue[i] | tileInstanceBLO.ByteTrim[i] | tileInstanceBLO.ByteMark[i] | tileInstanceBLO.ByteVolatile[i]) == (list[num21] | tileInstanceBLO.ByteTrim[i] | tileInstanceBLO.ByteMark[i] | tileInstanceBLO.ByteVolatile[i])))
                            {
             


                                if (num2 % 5 == 0)
                                {
                                    result += Environment.NewLine;

                                }
                                else

                                {
                                    result += "      ";
                                }
                                result = result + "0x" + Mfunction.Hexval(Conversions.ToInteger(tileInstanceBLO.ByteAddress[i]));
                                num2 = checked(num2 + 1);


                            }

                        }
                    }
                    tileInstanceBLO = null;
                }
            }
            // Same Pass/Fail rule as CompareCMI. num covers both phases, so each checked byte of a
            // tile not served by 0xE0 is counted twice.
            bool flag33 = num == 0;
            string result2;
            if (flag33)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                result2 = "Pass - Confirm 0 byte";
            }
            else
            {
                int num23 = Conversions.ToInteger(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num))));
                if (num23 == 100)
                {
                    Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(num23) + "%)";
                    result2 = "Pass(Confirm " + Conversions.ToString(num23) + "%)";
                }
                else
                {
                    Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(num23) + "%)";
                    result2 = "Fail(Confirm " + Conversions.ToString(num23) + "%). List of error registers:" + result;
                }

            }

            return result2;
        }
        /// <summary>
        /// 全部校验_Slow
        /// </summary>
        /// <returns></returns>
        public static string ConfirmAllSlow(bool isFlash = false)
        {
            // Confirms every byte of every tile one at a time, always through eReadByte_Expansion
            // with the byte's own group ID. The level limit is 3 when isFlash is set, and
            // ProductLevel otherwise. As in ReadbackAllSlow, the bar is incremented before each
            // byte, so Value - 1 is the byte's grid row. Failed reads mark that row 'FAILURE-',
            // and filtered-out bytes get dashes. Compared bytes go to
            // Globals.CodingMatrixConfirmIACT, and a false return counts as a mismatch.
            int num = 0;
            int num2 = 0;
            if (Globals.Die is not null)
            {
                int num12;
                if (isFlash)
                {
                    num12 = 3;
                }
                else
                {
                    num12 = Globals.ProductLevel;
                }
                int num13 = 0;
                int num14 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num14; i++)
                {
                    num13 += Globals.Die.instances.Item[i].ByteAddress.Count;
                }

                Usbs.Pb1.Maximum = num13;
                Usbs.Pb1.Value = 0;
                int num15 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num15; i++)
                {
                    TileInstanceBLO tileInstanceBLO = Globals.Die.instances.Item[i];
                    int num16 = tileInstanceBLO.ByteAddress.Count - 1;
                    for (int j = 0; j <= num16; j++)
                    {
                        ToolStripProgressBar pb = Usbs.Pb1;
                        ToolStripProgressBar toolStripProgressBar = pb;
                        toolStripProgressBar.Value++;
                        // Filter: the level must be at or below the limit and indexer bit 0 must
                        // be clear; ReadFactory and Instrument play no part here.
                        if (tileInstanceBLO.ByteLevel[j] <= num12 & (tileInstanceBLO[j] & 1) == 0)
                        {
               

                            num++;
                            byte b = default;
                            bool flag9 = !Usbs.Usb.eReadByte_Expansion(tileInstanceBLO.ByteAddress[j], ref b, tileInstanceBLO.expansion[j], tileInstanceBLO.ByteDeviceGroup[j].GroupID);
                            if (flag9)
                            {
                                Globals.SetCodingRowString(Usbs.Pb1.Value - 1, "FAILURE-");
                                num2++;
                            }
                            else
                            {
                                if (!Globals.CodingMatrixConfirmIACT(Usbs.Pb1.Value - 1, b, tileInstanceBLO.ByteValue[j], tileInstanceBLO.ByteMark[j], tileInstanceBLO.ByteVolatile[j]))
                                {
                  
                                    num2++;
                                }
                            }
                        }
                        else
                        {
                            Globals.SetCodingRowString(Usbs.Pb1.Value - 1, "--------");
                        }
                    }
                    tileInstanceBLO = null;
                }
                Usbs.Pb1.Value = num13;
                Usbs.Pb1.Value = 0;
            }
            // Zero checked bytes reports 100%. Otherwise both Confirm_Status and the returned text
            // carry the floored percentage. Example: 40 checked with 1 failing gives 3900 / 40 =
            // 97.5, shown as 'Confirm 39/40 Bytes(97%)'.
            bool flag12 = num == 0;
            string text;
            if (flag12)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                text = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(100%)";
            }
            else
            {
                Mfunction.Confirm_Status = "Confirm(" + Conversions.ToString(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num)))) + "%)";
                text = "Confirm " + Conversions.ToString(num - num2) + "/" + Conversions.ToString(num) + " Bytes(" + Conversions.ToString(Conversion.Int(unchecked(checked((double)((num - num2) * 100)) / checked((double)num)))) + "%)";
            }
            return text;
        }
        #endregion



    }
}
