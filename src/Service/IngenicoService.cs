/*
 * Drives a fiscal cash register and its payment terminal through the native GMPSmartDLL and
 * Json_GMPSmartDLL wrappers. The constructor loads the driver's XML settings and selects the first
 * interface it finds, and every later call targets that interface and one shared active
 * transaction handle. Receipts, invoices and meal-voucher tickets are opened through StartTicket
 * or FP3_Start, their lines are sold by SalesVoucher, and adjustments go through ItemProc;
 * SendPayment then routes to a payment builder that ends in GetPayment, which prints and closes
 * the ticket once it is fully paid. In BatchMode most operations encode a prepare_* command and
 * hand it to AddIntoCommandBatch instead of talking to the device. Every driver return code
 * becomes a MethodResult through HandleErrorCode, so a ticket must be open (nonzero handle) before
 * items, adjustments or payments are sent, and voiding or closing sets the handle back to zero.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using HizliSatisIngenicoApi.Service.Abstract;
using HizliSatisIngenicoApi.Dto;
using System.Linq;
using HizliSatisIngenicoApi.Enums;
using HizliSatisIngenicoApi.Extensions;

namespace HizliSatisIngenicoApi.Service
{
    public class IngenicoService : ICashDrawerService
    {
        /// <summary> Command type used when adding prepared commands to the batch </summary>
        private const int PrepareLoadCommand = 16747145;

        /// <summary> Global interface handle for APIs to target the appropriate interface </summary>
        public static uint CurrentInterface = 0;
        /// <summary> Active transaction handle </summary>
        public static ulong ActiveTransactionHandle = 0;
        /// <summary> All available Handles for each system interface </summary>
        private List<InterfaceHandle> HandleList = new List<InterfaceHandle>();
        /// <summary>
        /// Passed unchanged as the background argument of every FP3_Start call and to
        /// AddTrxHandles. Nothing in this class changes it.
        /// </summary>
        public byte isBackground = 0;
        /// <summary> A list of all unique ids of the current interface </summary>
        private Dictionary<uint, byte[]> TransactionUniqueIdList;
        /// <summary> A list of all error codes of functions </summary>
        private List<string> ErrorList = new List<string>();
        /// <summary> Interface pairing response  </summary>
        private ST_GMP_PAIR_RESP pairingResp;
        /// <summary> TSM signature </summary>
        private byte[] TsmSign = null;
        /// <summary> Commands framed and queued by AddIntoCommandBatch, oldest first </summary>
        public List<byte[]> CommandBatch = new List<byte[]>();


        /// <summary>
        /// St tax rates array
        /// </summary>
        private ST_TAX_RATE[] stTaxRates;

        /// <summary>
        /// Total number of departments on POS
        /// </summary>
        private int numberOfTotalDepartments = 0;

        /// <summary>
        /// Total number of all tax rates on POS
        /// </summary>
        private int numberOfTotalTaxRates = 0;

        /// <summary>
        /// (Departman, KDV oranı) Number of transmitted records
        /// </summary>
        private int numberOfTotalRecordsReceived = 0;

        /// <summary>
        /// System departments
        /// </summary>
        private ST_DEPARTMENT[] stDepartments;

        /// <summary>
        /// BatchMode makes operations queue prepare_* commands without contacting the device. Any
        /// other value sends each step to the device at once.
        /// </summary>
        public Modes Mode { get; set; }

        /// <summary> Active transaction handle </summary>
        public ulong ACTIVE_TRX_HANDLE
        {
            // The property is backed by the static field, so reading it through one instance shows
            // handles set by any other instance.
            get { return ActiveTransactionHandle; }
            set { ActiveTransactionHandle = value; }
        }

        public IngenicoService()
        {
            // The driver settings file is expected to sit next to the executing assembly under the
            // name GMP.XML. The status code returned here is not checked.
            GMPSmartDLL.SetXmlFilePath(
                 Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "GMP.XML"));

            // At most 20 interface handles are read. FP3_GetInterfaceHandleList returns how many
            // slots it filled, and the loop below reads only that many.
            uint[] HandleListPool = new uint[20];
            TransactionUniqueIdList = new Dictionary<uint, byte[]>();
            uint NumberOfHandles = GMPSmartDLL.FP3_GetInterfaceHandleList(HandleListPool, (uint)HandleListPool.Length);

            for (uint j = 0; j < NumberOfHandles; j++)
            {
                byte[] pInterfaceId = new byte[64];
                // Each interface id is read into a 64-byte buffer.
                GMPSmartDLL.FP3_GetInterfaceID(HandleListPool[j], pInterfaceId, (uint)pInterfaceId.Length);
                // The display string is the handle as eight hex digits, then a dash, then the id
                // text. For example, handle 0x1A gives "0000001A-" followed by the id.
                string StrInterfaceId = HandleListPool[j].ToString("X8") + "-" + GMP_Tools.SetEncoding(pInterfaceId);

                HandleList.Add(new InterfaceHandle()
                {
                    Handle = StrInterfaceId,
                    Tag = HandleListPool[j]
                });
            }

            pairingResp = new ST_GMP_PAIR_RESP();

            // If the driver reports no interface, HandleList is empty and indexing it throws
            // ArgumentOutOfRangeException, so the service cannot be constructed.
            CurrentInterface = HandleList[0].Tag;
        }

        /// <summary>
        /// The index is the position of the payment on the current ticket. In direct mode the
        /// ticket is read first, because FP3_VoidPayment takes that ticket structure by reference
        /// and updates it.
        /// </summary>
        public MethodResult<bool> CancelPayment(ushort index)
        {
            ST_TICKET stTicket = new ST_TICKET();

            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                // The returned length tells AddIntoCommandBatch how many bytes of the buffer make
                // up the command.
                int len = GMPSmartDLL.prepare_VoidPayment(dataBuffer, dataBuffer.Length, index);

                AddIntoCommandBatch("prepare_VoidPayment", PrepareLoadCommand, dataBuffer, len);

                // In batch mode the void is only queued, so success here means the command was
                // queued, not that the device accepted it.
                return new MethodResult<bool>
                {
                    Success = true,
                    ResultValue = true
                };
            }

            // The last argument is the wait limit passed to the driver. It is the same value used
            // for payment calls.
            uint ret = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 100_000u);

            if (ret != 0)
            {
                return HandleErrorCode<bool>("FP3_GetTicket", ret);
            }

            return HandleErrorCode<bool>("prepare_VoidPayment",
                Json_GMPSmartDLL.FP3_VoidPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), index, ref stTicket, 100_000u));
        }

        /// <summary>
        /// Voids the whole ticket and then zeroes the current interface's unique id. In direct mode
        /// the void path already cleared it; in batch mode this is the only place it gets cleared.
        /// </summary>
        public MethodResult<bool> CancelVoucher()
        {
            var result = VoidAndCloseTicket();
            ClearTransactionUniqueId(CurrentInterface);
            return result;
        }

        /// <summary>
        /// Voids the whole open ticket, then closes it
        /// </summary>
        private MethodResult<bool> VoidAndCloseTicket()
        {
            // ret stays 0 on the batch path. The direct path only reaches the final return when
            // both device calls have returned 0.
            uint ret = 0;
            ST_TICKET stTicket = new ST_TICKET();
            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                // In batch mode two commands are queued in order: void everything, then close the
                // ticket.
                int len = GMPSmartDLL.prepare_VoidAll(dataBuffer, dataBuffer.Length);
                AddIntoCommandBatch("prepare_VoidAll", PrepareLoadCommand, dataBuffer, len);

                // The buffer is zeroed between the two commands so prepare_Close starts from a
                // clean buffer and keeps none of the previous bytes.
                Array.Clear(dataBuffer, 0, dataBuffer.Length);
                len = GMPSmartDLL.prepare_Close(dataBuffer, dataBuffer.Length);
                AddIntoCommandBatch("prepare_Close", PrepareLoadCommand, dataBuffer, len);
            }
            else
            {
                // Void-all must succeed before the close is attempted. If either call fails, the
                // error is returned and the active handle is kept.
                ret = Json_GMPSmartDLL.FP3_VoidAll(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10_000u);

                if (ret != 0)
                {
                    return HandleErrorCode<bool>("FP3_VoidAll", ret);
                }

                ret = GMPSmartDLL.FP3_Close(CurrentInterface, GetTransactionHandle(CurrentInterface), 10_000u);

                if (ret != 0)
                {
                    return HandleErrorCode<bool>("FP3_Close", ret);
                }

                // Once the close succeeds, the active handle is set to zero so the next sale
                // starts a new ticket.
                DeleteTrxHandles(CurrentInterface, GetTransactionHandle(CurrentInterface));
                ClearTransactionUniqueId(CurrentInterface);
            }

            return HandleErrorCode<bool>("FP3_VoidAll", ret);
        }

        /// <summary>
        /// Delete transaction handle
        /// </summary>
        /// <param name="hInt"> Interface ID </param>
        /// <param name="hTrx"> Transaction ID </param>
        private void DeleteTrxHandles(uint hInt, ulong hTrx)
        {
            // The handle is reset only when hInt appears in HandleList, is the current interface,
            // and hTrx equals the active handle. A stale hTrx leaves a newer active handle in
            // place.
            foreach (var item in HandleList)
            {
                if (item.Tag == hInt)
                {
                    if (CurrentInterface == hInt && ACTIVE_TRX_HANDLE == hTrx)
                    {
                        ACTIVE_TRX_HANDLE = 0;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Clears the unique serial number of the current tic
        /// </summary>
        /// <param name="InterfaceHandle"> Receipt serial number of the current interface switched </param>
        private void ClearTransactionUniqueId(uint InterfaceHandle)
        {
            // An interface with no stored id is left alone. A stored array shorter than 24 bytes
            // would make Array.Clear throw.
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
            {
                Array.Clear(TransactionUniqueIdList[InterfaceHandle], 0, 24);
            }
        }

        /// <summary>
        /// The argument is ignored. All interfaces share the one static active handle.
        /// </summary>
        private ulong GetTransactionHandle(uint InterfaceHandle)
        {
            return ACTIVE_TRX_HANDLE;
        }

        /// <summary>
        /// Add requests to the batch
        /// </summary>
        /// <param name="commandName"> Command name </param>
        /// <param name="commandType"> Command type </param>
        /// <param name="buffer"> Command as hexadecimal </param>
        /// <param name="bufferLen"> Command length</param>
        public void AddIntoCommandBatch(string commandName, int commandType, byte[] buffer, int bufferLen)
        {
            // The frame is 4 bytes of command type, then 2 bytes of payload length, then the
            // payload.
            byte[] sendBuffer = new byte[bufferLen + 6];

            byte[] bType = new byte[4];
            int lenType = 0;
            // The type's hex digits are converted two at a time into bytes, with the byte order
            // reversed. bType has room for the four bytes of any int.
            StringToByteArray(commandType.ToString("X2"), bType, ref lenType);
            Buffer.BlockCopy(bType, 0, sendBuffer, 0, 4);

            byte[] bLen = new byte[2];
            int strLen = 0;
            // The length is written as hex and padded to an even number of digits. For example,
            // 300 gives "12C", which becomes "012C", and StringToByteArray stores that as {0x2C,
            // 0x01}. bLen holds only two bytes, so lengths above 0xFFFF would not fit.
            string getLength = bufferLen.ToString("X2");
            if (getLength.Length % 2 == 1)
                getLength = "0" + getLength;
            StringToByteArray(getLength, bLen, ref strLen);
            Buffer.BlockCopy(bLen, 0, sendBuffer, 4, 2);

            // The payload goes directly after the 6-byte header. bufferLen must not be larger than
            // buffer.Length. The framed command is then queued.
            Buffer.BlockCopy(buffer, 0, sendBuffer, 6, bufferLen);
            CommandBatch.Add(sendBuffer);
        }

        /// <summary>
        /// Provides conversion of string type to byteArray
        /// </summary>
        /// <param name="s"> String value to convert </param>
        /// <param name="Out_byteArr"> Converted output value </param>
        /// <param name="Out_byteArrLen"> Output value length </param>
        public static void StringToByteArray(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            // Hex digit pairs are parsed and stored in reverse order, so the last pair lands in
            // the first byte. For example, "0A0B" gives {0x0B, 0x0A}. With an odd number of digits
            // the final digit is dropped, and Out_byteArr must hold s.Length/2 bytes.
            byte[] tmp = new byte[s.Length / 2];
            for (int i = 0; i < tmp.Length; i++)
            {
                string temp = s.Substring(i * 2, 2);
                tmp[tmp.Length - 1 - i] = Convert.ToByte(temp, 16);
            }
            Out_byteArrLen = tmp.Length;
            Array.Copy(tmp, 0, Out_byteArr, 0, tmp.Length);

        }

        /// <summary>
        /// Records a cash advance for a customer and then takes its payment through SendPayment.
        /// The checks run in order: open ticket, then amount, then customer. A zero amount with a
        /// null customer therefore reports the amount message, and a null payment throws before any
        /// check can report.
        /// </summary>
        public MethodResult<bool> CustomerAdvance(ReceiptCustomerDto currentAccount, ReceiptPaymentDto payment)
        {
            ST_TICKET stTicket = new ST_TICKET();
            string customerAdvanceDoc = "";
            // An open ticket blocks a new advance. The caller gets a question-style message and no
            // device call is made.
            if (GetTransactionHandle(CurrentInterface) != 0)
            {
                return new MethodResult<bool>()
                {
                    ErrorCode = "",
                    ErrorMessage = "Aktif bir işlem mevcut, önceki işlem iptal edilip yeni işleme geçilsin mi?",
                    ResultValue = false,
                    Success = false
                };
            }

            if (payment.PaymentAmount <= 0)
            {
                return new MethodResult<bool>()
                {
                    ErrorCode = "",
                    ErrorMessage = "Tutar 0'dan büyük olmalıdır",
                    ResultValue = false,
                    Success = false
                };
            }

            if (currentAccount == null)
            {
                return new MethodResult<bool>()
                {
                    ErrorCode = "",
                    ErrorMessage = "Müşteri seçiniz.",
                    ResultValue = false,
                    Success = false
                };
            }

            // A null name part is treated as empty when concatenated, so the result can have a
            // leading or trailing space.
            string customerName = currentAccount.CustomerName + " " + currentAccount.CustomerSurname;
            string customerVkn = currentAccount.TaxNo;

            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];

                // The amount is sent in cents: 12.34 becomes 1234. Convert.ToInt32 rounds
                // half-cents to the nearest even value, so 0.125 gives 12.5, which becomes 12.
                int len = GMPSmartDLL.prepare_KasaAvans(dataBuffer, dataBuffer.Length, Convert.ToInt32(payment.PaymentAmount * 100m), customerName, customerVkn, customerAdvanceDoc);

                AddIntoCommandBatch("prepare_KasaAvans", PrepareLoadCommand, dataBuffer, len);
            }
            else
            {
                // StartTicket opens a TAvans ticket only if no handle is active, and it closes the
                // handle again when it fails.
                uint ret = StartTicket(TTicketType.TAvans);

                if (ret != 0)
                {
                    return HandleErrorCode<bool>("StartTicket", ret);
                }

                ret = Json_GMPSmartDLL.Json_FP3_CustomerAvans(CurrentInterface, GetTransactionHandle(CurrentInterface),
                    Convert.ToInt32(payment.PaymentAmount * 100m), ref stTicket, customerName, customerVkn, customerAdvanceDoc, 100_000);

                if (ret != 0)
                {
                    return HandleErrorCode<bool>("Json_FP3_CustomerAvans", ret);
                }
            }

            // Both modes end here, so in batch mode the payment is also queued right after the
            // advance command.
            return SendPayment(payment);
        }

        public MethodResult<List<ReceiptPaymentTypeDto>> GetPaymentTypes()
        {
            byte NoOfRecord = 0;
            byte RecordIdx = 0;
            ST_PAYMENT_APPLICATION_INFO[] PaymentAppInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            // Up to 24 payment-application records are requested. NoOfRecord and RecordIdx are
            // passed by reference so the driver can report how many records it returned and from
            // which index.
            uint ret = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref NoOfRecord, ref RecordIdx, ref PaymentAppInfo, 24);
            if (ret != 0)
            {
                return HandleErrorCode<List<ReceiptPaymentTypeDto>>("FP3_GetPaymentApplicationInfo", ret);
            }

            // Slots whose name converts to an empty string are dropped, so unused array entries
            // never reach the caller.
            return new MethodResult<List<ReceiptPaymentTypeDto>>
            {
                Success = true,
                ResultValue = PaymentAppInfo.Select(x => new ReceiptPaymentTypeDto
                {
                    Name = GMP_Tools.GetStringFromBytes(x.name),
                    Index = x.u16BKMId
                }).Where(x => !string.IsNullOrEmpty(x.Name)).ToList()
            };
        }
        
        /// <summary>
        /// Returns a list of food cards
        /// </summary>
        /// <returns> Food Cards List </returns>
        public MethodResult<List<ReceiptPaymentTypeDto>> GetFoodCards()
        {
            // Every element is created before the call so each slot holds an object the driver can
            // fill. The request count passed is 8, while the array has 24 slots.
            byte NoOfRecord = 24;
            byte RecordIdx = 0;
            ST_PAYMENT_APPLICATION_INFO[] VasAppInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            for (int i = 0; i < VasAppInfo.Length; i++)
            {
                VasAppInfo[i] = new ST_PAYMENT_APPLICATION_INFO();
            }

            uint ret = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref NoOfRecord, ref RecordIdx, ref VasAppInfo, 8);
            if (ret != 0)
            {
                return HandleErrorCode<List<ReceiptPaymentTypeDto>>("FP3_GetVasApplicationInfo", ret);
            }
            

            // Index comes from u16BKMId, and SendPayment later passes it back to FoodCard as the
            // card's bankBkmId. AppId carries u16AppId. Entries with empty names are removed.
            return new MethodResult<List<ReceiptPaymentTypeDto>>
            {
                Success = true,
                ResultValue = VasAppInfo.Select(x => new ReceiptPaymentTypeDto
                {
                    Name = GMP_Tools.GetStringFromBytes(x.name),
                    Index = x.u16BKMId,
                    AppId = x.u16AppId
                }).Where(x => !string.IsNullOrEmpty(x.Name)).ToList()
            };
        }

        /// <summary>
        /// It provides system departments and VAT rates.
        /// </summary>
        public MethodResult<List<ReceiptDepartmentDto>> GetTaxDepartments()
        {
            MethodResult<List<ReceiptDepartmentDto>> result = new MethodResult<List<ReceiptDepartmentDto>>
            { Success = true };

            // The local stDepartments array hides the field of the same name, so the field is not
            // changed here.
            ST_DEPARTMENT[] stDepartments = new ST_DEPARTMENT[12];
            for (int i = 0; i < stDepartments.Length; i++)
                stDepartments[i] = new ST_DEPARTMENT();
            uint ret = ReadDepartments(ref stDepartments);

            if (ret != 0)
            {
                return HandleErrorCode<List<ReceiptDepartmentDto>>("FP3_GetDepartments_Ex", ret);
            }

            result.ResultValue = new List<ReceiptDepartmentDto>();

            // DepartmentNo is the 1-based position in the array. Price and Limit are divided by
            // 100 as decimals, so a stored 1250 becomes 12.5 and the cents are kept.
            for (int j = 0; j < stDepartments.Length; j++)
            {
                result.ResultValue.Add(new ReceiptDepartmentDto
                {
                    DepartmentNo = j + 1,
                    DepartmentName = stDepartments[j].szDeptName,
                    Price = stDepartments[j].u64Price / 100m,
                    Limit = stDepartments[j].u64Limit / 100m,
                    VatNo = stDepartments[j].u8TaxIndex
                });
            }

            return result;
        }

        /// <summary>
        /// Reads all 12 departments into the array and returns the code of the first failed read,
        /// or 0.
        /// </summary>
        private uint ReadDepartments(ref ST_DEPARTMENT[] stDepartments)
        {
            byte DeptIdx = 0;
            int Records = 0;
            int DeptNo = 0;
            do
            {
                // Reads departments page by page, starting at DeptIdx and asking for the slots
                // still missing out of 12. For example, a first call that returns 8 records moves
                // DeptIdx to 8, and the next call asks for 4 starting at index 8. The loop ends
                // only when DeptIdx reaches exactly 12.
                uint ret = Json_GMPSmartDLL.FP3_GetDepartments_Ex(CurrentInterface, DeptIdx, ref DeptNo, ref Records, ref stDepartments, (ushort)(12 - DeptIdx));

                if (ret != 0)
                {
                    return ret;
                }

                DeptIdx += (byte)Records;

            } while ((12 - DeptIdx) != 0);

            return 0;
        }

        /// <summary>
        /// Provides a list of VAT rates
        /// </summary>
        /// <returns> VAT rates </returns>
        public MethodResult<List<int>> GetVatRates()
        {
            // Works the same way as the department paging, but over 8 tax slots. The index
            // advances by the count written into recordsReceived, and the loop ends when it
            // reaches exactly 8.
            int NumberOfTotalRecords = 0;
            byte TaxIndex = 0;
            int recordsReceived = 0;
            ST_TAX_RATE[] stTaxRates = new ST_TAX_RATE[8];
            do
            {
                uint ret = Json_GMPSmartDLL.FP3_GetTaxRates_Ex(CurrentInterface, TaxIndex, ref NumberOfTotalRecords, ref recordsReceived, ref stTaxRates, (ushort)(8 - TaxIndex));

                if (ret != 0)
                {
                    return HandleErrorCode<List<int>>("FP3_GetTaxRates_Ex", ret);
                }

                TaxIndex += (byte)recordsReceived;
            } while ((8 - TaxIndex) != 0);

            // Rates are divided by 100 using integer division, so a stored 1800 becomes 18.
            return new MethodResult<List<int>>
            {
                ResultValue = stTaxRates.Select(x => x.taxRate / 100).ToList(),
                Success = true
            };
        }

        /// <summary>
        /// Sends the command to print the Z Report.
        /// </summary>
        public MethodResult<bool> GetZReport(string password)
        {
            var funcArg = new ST_FUNCTION_PARAMETERS();

            // The supervisor password defaults to empty and is replaced only by a non-empty
            // argument.
            funcArg.Password.supervisor = "";
            if (!string.IsNullOrEmpty(password))
            {
                funcArg.Password.supervisor = password;
            }

            // The Z report call gets a longer wait limit than the other calls. Any nonzero code
            // becomes a failed result.
            uint ret = Json_GMPSmartDLL.FP3_FunctionReports(CurrentInterface, (ushort)EZReportType.ZReport, ref funcArg, 120_000u);
            if (ret != 0)
            {
                return HandleErrorCode<bool>("GetZReport", ret);
            }

            return new MethodResult<bool>
            {
                Success = true
            };
        }
        
        /// <summary>
        /// Sends a payment to the device.
        /// </summary>
        /// <param name="payment">Payment information</param>
        public MethodResult<bool> SendPayment(ReceiptPaymentDto payment)
        {
            // Each payment type goes to its own builder, and any type that is not Cash,
            // CreditCard, Credit or FoodCard is sent as a gift card. The first failing builder's
            // result is returned unchanged.
            if (payment.PaymentType == PaymentTypes.Cash)
            {
                var payCashResult = PayCash(payment.PaymentAmount);
                if (!payCashResult.Success)
                {
                    return payCashResult;
                }
            }
            else if (payment.PaymentType == PaymentTypes.CreditCard)
            {
                // Card payments let the device choose the transaction type, and the installment
                // count is always 0 here.
                var creditCardResult = CreditCard(PaymentType.SELECT_TRANSACTION_TYPE_ON_DEVICE, (ushort)payment.PaymentTypeIndex, 0, payment.PaymentAmount);
                if (!creditCardResult.Success)
                {
                    return creditCardResult;
                }
            }
            else if (payment.PaymentType == PaymentTypes.Credit)
            {
                // Here PaymentTypes.Credit is sent to the device as a CUSTOMER_ADVANCE payment.
                var creditCardResult = Credit(payment.PaymentAmount);
                if (!creditCardResult.Success)
                {
                    return creditCardResult;
                }
            }
            else if (payment.PaymentType == PaymentTypes.FoodCard)
            {
                var creditCardResult = FoodCard(payment.PaymentAmount, (ushort)payment.PaymentTypeIndex);
                if (!creditCardResult.Success)
                {
                    return creditCardResult;
                }
            }
            else
            {
                var creditCardResult = GiftCard(payment.PaymentAmount);
                if (!creditCardResult.Success)
                {
                    return creditCardResult;
                }
            }
            return new MethodResult<bool>
            {
                Success = true
            };
        }

        private MethodResult<bool> PayCash(decimal amount)
        {
            // Currency code 949 is the code used for every payment built in this class.
            ushort CurrencyType = 949;
            ST_PAYMENT_REQUEST[] localPayments = new ST_PAYMENT_REQUEST[1];

            // Builds a single cash request and hands it to GetPayment.
            for (int i = 0; i < localPayments.Length; i++)
            {
                localPayments[i] = new ST_PAYMENT_REQUEST();
            }

            localPayments[0].typeOfPayment = (ulong)PaymentType.CASH;
            localPayments[0].subtypeOfPayment = (uint)PaymentCash.SELECT_TRANSACTION_TYPE_ON_DEVICE;
            // The amount is converted to cents as an unsigned value. A negative amount makes
            // Convert.ToUInt32 throw OverflowException.
            localPayments[0].payAmount = Convert.ToUInt32(amount * 100m);
            localPayments[0].payAmountCurrencyCode = CurrencyType;

            return GetPayment(localPayments, 1);
        }
        private MethodResult<bool> Credit(decimal amount)
        {
            ushort CurrencyType = 949;
            ST_PAYMENT_REQUEST[] localPayments = new ST_PAYMENT_REQUEST[1];

            for (int i = 0; i < localPayments.Length; i++)
            {
                localPayments[i] = new ST_PAYMENT_REQUEST();
            }

            // The device receives this payment as a customer-advance type, with the subtype chosen
            // on the device.
            localPayments[0].typeOfPayment = (ulong)PaymentType.CUSTOMER_ADVANCE;
            localPayments[0].subtypeOfPayment = (uint)PaymentCredit.SELECT_TRANSACTION_TYPE_ON_DEVICE;
            localPayments[0].payAmount = Convert.ToUInt32(amount * 100m);
            localPayments[0].payAmountCurrencyCode = CurrencyType;

            return GetPayment(localPayments, 1);
        }

        /// <summary>
        /// Implement Food Card Operations
        /// </summary>
        /// <param name="amount"> Payment amount </param>
        /// <param name="appId"> Food card application id </param>
        private MethodResult<bool> FoodCard(decimal amount, ushort appId)
        {
            // The meal-card application list is queried first, and a failure there stops the
            // payment before anything is sent.
            byte NoOfRecord = 24;
            byte RecordIdx = 0;
            ST_PAYMENT_APPLICATION_INFO[] VasAppInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            for (int i = 0; i < VasAppInfo.Length; i++)
            {
                VasAppInfo[i] = new ST_PAYMENT_APPLICATION_INFO();
            }

            uint ret = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref NoOfRecord, ref RecordIdx, ref VasAppInfo, 8);
            if(ret != 0)
            {
                return HandleErrorCode<bool>("FP3_GetVasApplicationInfo", ret);
            }

            ST_PAYMENT_REQUEST[] localPayments = new ST_PAYMENT_REQUEST[1];
            for (int i = 0; i < localPayments.Length; i++)
            {
                localPayments[i] = new ST_PAYMENT_REQUEST();
            }
            localPayments[0].typeOfPayment = (ulong)PaymentType.EMEAL;
            localPayments[0].subtypeOfPayment = (uint)PaymentEMeal.SELECT_TRANSACTION_TYPE_ON_DEVICE;
            localPayments[0].payAmount = Convert.ToUInt32(amount * 100m);
            localPayments[0].payAmountCurrencyCode = 949;
            // bankBkmId receives the caller's PaymentTypeIndex, which is the Index value that
            // GetFoodCards fills from u16BKMId.
            localPayments[0].bankBkmId = appId;
            localPayments[0].numberOfinstallments = 0;

            return GetPayment(localPayments, 1);
        }
        private MethodResult<bool> CreditCard(PaymentType paymentType, ushort bkmId, ushort installmentNumber, decimal amount)
        {
            ushort CurrencyType = 949;
            ST_PAYMENT_REQUEST[] localPayments = new ST_PAYMENT_REQUEST[1];
            for (int i = 0; i < localPayments.Length; i++)
            {
                localPayments[i] = new ST_PAYMENT_REQUEST();
            }

            // Each card request gets a new id from the driver.
            localPayments[0].BankPaymentUniqueId = GenerateUniqueId();

            // Only the four listed types set a subtype. Any other value leaves subtypeOfPayment at
            // its default.
            switch (paymentType)
            {
                case PaymentType.SELECT_TRANSACTION_TYPE_ON_DEVICE:
                    localPayments[0].subtypeOfPayment = (uint)PaymentCard.SELECT_ON_DEVICE;
                    break;
                case PaymentType.SALE:
                    localPayments[0].subtypeOfPayment = (uint)PaymentCard.SALE;
                    break;
                case PaymentType.INSTALMENT_SALE:
                    localPayments[0].subtypeOfPayment = (uint)PaymentCard.INSTALLMENT_SALE;
                    break;
                case PaymentType.BONUS_SALE:
                    localPayments[0].subtypeOfPayment = (uint)PaymentCard.BONUS_SALE;
                    break;
            }

            localPayments[0].typeOfPayment = (ulong)PaymentType.CARD;
            localPayments[0].payAmount = Convert.ToUInt32(amount * 100m);
            localPayments[0].payAmountBonus = 0;
            localPayments[0].payAmountCurrencyCode = CurrencyType;
            localPayments[0].bankBkmId = bkmId;
            localPayments[0].numberOfinstallments = installmentNumber;
            localPayments[0].transactionFlag = 0;
            // The raw data is encoded with the default encoding, and its length is taken from the
            // byte count, not the character count.
            localPayments[0].rawData = System.Text.Encoding.Default.GetBytes("RawData from external application for the payment application");
            localPayments[0].rawDataLen = (ushort)localPayments[0].rawData.Length;

            return GetPayment(localPayments, 1);
        }

        private MethodResult<bool> GiftCard(decimal amount)
        {
            ushort CurrencyType = 949;
            ST_PAYMENT_REQUEST[] localPayments = new ST_PAYMENT_REQUEST[1];
            // Builds one gift-card request with the subtype chosen on the device.
            for (int i = 0; i < localPayments.Length; i++)
            {
                localPayments[i] = new ST_PAYMENT_REQUEST();
            }

            localPayments[0].typeOfPayment = (ulong)PaymentType.GIFT_CARD;
            localPayments[0].subtypeOfPayment = (uint)PaymentGift.SELECT_TRANSACTION_TYPE_ON_DEVICE;
            localPayments[0].payAmount = Convert.ToUInt32(amount * 100m);
            localPayments[0].payAmountCurrencyCode = CurrencyType;

            return GetPayment(localPayments, 1);
        }

        /// <summary>
        /// Only stPaymentRequest[0] is sent, whatever numberOfPayments says. In batch mode the
        /// payment is just encoded and queued, and success is reported with code 0.
        /// </summary>
        private MethodResult<bool> GetPayment(ST_PAYMENT_REQUEST[] stPaymentRequest, int numberOfPayments)
        {
            ST_TICKET stTicket = new ST_TICKET();
            string paymentMessage = "";

            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                int len = Json_GMPSmartDLL.prepare_Payment(dataBuffer, dataBuffer.Length, ref stPaymentRequest[0]);
                AddIntoCommandBatch("prepare_Payment", PrepareLoadCommand, dataBuffer, len);
                return HandleErrorCode<bool>("prepare_Payment", 0);
            }

            // FP3_Payment fills stTicket with the ticket totals after this payment. Those totals
            // decide whether the ticket can be finished.
            uint ret = Json_GMPSmartDLL.FP3_Payment(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stPaymentRequest[0], ref stTicket, 100_000u);
            // The default target is the receipt total plus KatkiPayiAmount. A cash-advance or
            // invoice amount, when present, replaces this target below.
            uint receiptAmount = stTicket.TotalReceiptAmount + stTicket.KatkiPayiAmount;
            switch (ret)
            {
                case 0:
                    if (stPaymentRequest[0].numberOfinstallments != 0)
                    {
                        paymentMessage += "TAKSIT SAYISI : " + stPaymentRequest[0].numberOfinstallments;
                    }
                    string strTotal;
                    if (stTicket.KasaAvansAmount != 0)
                    {
                        strTotal = paymentMessage + "KASA AVANS TOTAL: " + formatAmount(stTicket.KasaAvansAmount, ECurrency.CURRENCY_TL);
                        receiptAmount = stTicket.KasaAvansAmount;
                    }
                    else if (stTicket.invoiceAmount != 0)
                    {
                        strTotal = paymentMessage + "INVOICE TOTAL : " + formatAmount(stTicket.invoiceAmount, ECurrency.CURRENCY_TL);
                        receiptAmount = stTicket.invoiceAmount;
                    }
                    else
                    {
                        // Ticket type 23 shows the first payment's amount as its total, while
                        // other types show the receipt total.
                        strTotal = (stTicket.ticketType == 23)
                            ? (paymentMessage + "TOTAL : " + formatAmount(stTicket.stPayment[0].payAmount, ECurrency.CURRENCY_TL))
                            : (paymentMessage + "TOTAL : " + formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                    }

                    string txtRemain = (stTicket.CashBackAmount == 0)
                        ? ((stTicket.ticketType != 23)
                            ? (strTotal + string.Format("\r\nREMAIN : {0}", formatAmount((stTicket.KasaPaymentAmount != 0)
                                ? (stTicket.KasaPaymentAmount - stTicket.stPayment[0].payAmount)
                                : (receiptAmount - stTicket.TotalReceiptPayment), ECurrency.CURRENCY_TL)))
                            : (strTotal + string.Format("\r\nREMAIN : {0}", formatAmount(stTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL))))
                        : (strTotal + string.Format("\r\nCASHBACK : {0}", formatAmount(stTicket.CashBackAmount, ECurrency.CURRENCY_TL)));

                    // The ticket is finished only once the payments cover the target. For example,
                    // on a 10000-cent receipt a 6000 payment leaves the ticket open for another
                    // payment, and a later 4000 brings the total to 10000 and finishes it. Each
                    // printing step continues on 0 or 0x820.
                    if (stTicket.TotalReceiptPayment >= receiptAmount)
                    {

                        // The order is fixed: print totals and payments, print the part before the
                        // fiscal footer, print the user message, print the fiscal footer, then
                        // close.
                        ret = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, GetTransactionHandle(CurrentInterface), 100_000u);
                        if (ret == 0 || ret == (uint)ErrorValues.APP_ERR_ALREADY_DONE)
                        {
                            ret = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100_000u);
                            if (ret == 0 || ret == (uint)ErrorValues.APP_ERR_ALREADY_DONE)
                            {
                                ST_USER_MESSAGE[] stUserMessage = new ST_USER_MESSAGE[1];
                                for (int i = 0; i < stUserMessage.Length; i++)
                                    stUserMessage[i] = new ST_USER_MESSAGE();

                                // One user message line is printed before the fiscal footer, with
                                // the flag and length values given here.
                                stUserMessage[0].flag = 8208;
                                stUserMessage[0].message = "Yine Bekleriz";
                                stUserMessage[0].len = 8;
                                // The return code of the user-message print is not stored, so it
                                // cannot stop the footer or the close.
                                Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stUserMessage, (ushort)stUserMessage.Length, ref stTicket, 100_000u);
                                ret = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100_000u);
                                if (ret == 0 || ret == (uint)ErrorValues.APP_ERR_ALREADY_DONE)
                                {
                                    // The unique id is cleared before closing. The active handle
                                    // is reset only if the close returns 0, so a failed close
                                    // leaves the ticket handle in place.
                                    ClearTransactionUniqueId(CurrentInterface);
                                    ulong hTrx = GetTransactionHandle(CurrentInterface);
                                    ret = GMPSmartDLL.FP3_Close(CurrentInterface, hTrx, 100_000u);
                                    if (ret == 0)
                                    {
                                        DeleteTrxHandles(CurrentInterface, hTrx);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // For card and award payments, error code 0x826 makes the code read the bank and
                // application error messages from the last payment entry on the ticket, and they
                // are added to the returned message.
                case (uint)ErrorValues.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_MORE_ERROR_CODE:
                    if (stTicket.totalNumberOfPayments != 0)
                    {
                        if (stTicket.stPayment[0] != null)
                        {
                            if (stPaymentRequest[0].typeOfPayment == (ulong)PaymentType.CARD ||
                                stPaymentRequest[0].typeOfPayment == (ulong)PaymentType.AWARD)
                            {
                                paymentMessage = paymentMessage + string.Format("\r\n{0}({1})", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.ErrorMsg, stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.ErrorCode) +
                                                      string.Format("\r\n{0}({1})", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.AppErrorMsg, stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.AppErrorCode);
                            }
                        }
                    }
                    var declined = HandleErrorCode<bool>("FP3_Payment", ret);
                    declined.ErrorMessage += paymentMessage;
                    return declined;
            }
            
            // ret holds the code of the last device step that ran (payment, a print step, or
            // close). Only 0 counts as success.
            return HandleErrorCode<bool>("FP3_Payment", ret);
        }

        public string formatAmount(uint amount, ECurrency currency)
        {
            // Converts cents to units plus two decimals: 1234 gives "12.34" and 5 gives "0.05". A
            // currency not in the switch gets " ?" appended.
            string output = $"{amount / 100}.{amount % 100:00}";

            switch (currency)
            {
                case ECurrency.CURRENCY_DOLAR:
                    output = output + " $";
                    break;
                case ECurrency.CURRENCY_TL:
                    output = output + " TL";
                    break;
                case ECurrency.CURRENCY_EU:
                    output = output + " €";
                    break;
                case ECurrency.CURRENCY_NONE:
                    break;
                default:
                    output = output + " ?";
                    break;
            }
            return output;
        }

        /// <summary>
        /// Generates a unique id for the bank payment
        /// </summary>
        /// <returns> Unique id </returns>
        private string GenerateUniqueId()
        {
            // The driver writes the id into a 17-byte buffer, and that buffer is converted to a
            // string. The driver's return code is not checked.
            byte[] receiptSerialNo = new byte[17];
            GMPSmartDLL.GenerateUniqueID(receiptSerialNo);
            return GMP_Tools.GetStringFromBytes(receiptSerialNo);
        }

        public MethodResult<bool> SendPayment(List<ReceiptPaymentDto> payments)
        {
            throw new NotSupportedException();
        }
        
        
        /// <summary>
        /// Actions defining the body of the receipt that need to be performed create a receipt
        /// </summary>
        public MethodResult<bool> SendVoucher(ReceiptDto receipt)
        {
            // itemNo counts the lines sold so far, which is the item number a line's discount
            // targets. It restarts at 0 whenever the whole line list is resent.
            ushort itemNo = 0;
            int tryAgain = 0;
            bool headerCreateAgain;
            do
            {
                itemNo = 0;
                headerCreateAgain = false;
                foreach (var item in receipt.Lines)
                {
                    // Each line is sold in order. SalesVoucher opens the ticket on the first line
                    // if no handle is active.
                    var saleResult = SalesVoucher(item);
                    if (!saleResult.Success)
                    {
                        // This test matches the hex error code. On the first
                        // pairing-required failure Start re-pairs, the foreach is left, and the
                        // do-while sells every line again from the first. A second such failure is
                        // returned to the caller.
                        if (saleResult.ErrorCode == ((uint)ErrorValues.DLL_RETCODE_PAIRING_REQUIRED).ToString("X4") && tryAgain == 0)
                        {
                            tryAgain = tryAgain + 1;
                            Start();
                            headerCreateAgain = true;
                            break;
                        }
                        return saleResult;
                    }

                    // A line without its own description uses the default discount text.
                    string VoucherDescription = (!string.IsNullOrEmpty(item.DiscountDescription)) ? item.DiscountDescription : "İndirim";
                    if (item.DiscountAmount > 0)
                    {
                        var artisAzaltmaSonuc = ProductAmountDecrease(itemNo, Convert.ToInt32(item.DiscountAmount * 100m), VoucherDescription);
                        if (!artisAzaltmaSonuc.Success)
                        {
                            return artisAzaltmaSonuc;
                        }
                    }
                    itemNo = (ushort)(itemNo + 1);
                }
            } while (headerCreateAgain);

            // In batch mode the lines are only queued, so there is no device total to compare.
            if (Mode == Modes.BatchMode)
            {
                return HandleErrorCode<bool>("", 0);
            }

            uint ret = 0;
            ST_TICKET stTicket = new ST_TICKET();

            // The pre-total makes the device report its own receipt total, which is compared with
            // the caller's line totals.
            ret = Json_GMPSmartDLL.FP3_Pretotal(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10_000);

            if (ret != 0)
            {
                return HandleErrorCode<bool>("FP3_Pretotal", ret);
            }

            // The device total arrives in cents and is converted to units here.
            decimal stOkcTotalAmount = Convert.ToDecimal(stTicket.TotalReceiptAmount) / 100;
            decimal total = receipt.Lines.Sum(s => s.LineAmount);
            // The gap between the line totals and the device total is settled with one
            // receipt-wide adjustment. For example, lines summing to 100.00 against a device total
            // of 99.98 give +0.02, sent as a 2-cent increase. A device total of 100.05 gives
            // -0.05, sent as a 5-cent decrease. The adjustment's result is returned.
            decimal gap = Math.Round(total - stOkcTotalAmount, 2);
            if (gap != 0)
            {
                if (!(gap < 0))
                {
                    return VoucherAmountIncrease(Convert.ToInt32(Math.Round(Math.Abs(gap), 2) * 100m), "Artırım");
                }
                else
                {
                    return VoucherAmountDecrease(Convert.ToInt32(Math.Round(Math.Abs(gap), 2) * 100m), "İndirim");
                }
            }
            return new MethodResult<bool>
            {
                Success = true
            };
        }

        /// <summary>
        /// Actions that need to be taken to create an invoice
        /// </summary>
        public MethodResult<bool> SendInvoice(ReceiptInvoiceDto receipt)
        {
            // A failure whose error code is the pairing-required code triggers one Start
            // and one full retry of SellingInvoice. Any other failure, or a second pairing
            // failure, is returned.
            int tryAgain = 0;
            while (true)
            {
                var sellingInvoiceResult = SellingInvoice(receipt);
                if (sellingInvoiceResult.Success)
                {
                    break;
                }
                if (sellingInvoiceResult.ErrorCode == ((uint)ErrorValues.DLL_RETCODE_PAIRING_REQUIRED).ToString("X4") && tryAgain == 0)
                {
                    tryAgain = tryAgain + 1;
                    Start();
                    continue;
                }
                return sellingInvoiceResult;
            }

            return new MethodResult<bool>
            {
                Success = true
            };
        }
        
        /// <summary>
        /// Creates an receiptCustomerDto for invoice creation.
        /// </summary>
        private MethodResult<bool> SellingInvoice(ReceiptInvoiceDto receipt)
        {
            ST_TICKET stTicket = new ST_TICKET();
            ST_INVIOCE_INFO invoiceInfo = new ST_INVIOCE_INFO();
            // DocumentNo goes into the 25-byte invoice number, and IdentityNumber fills both
            // 12-byte identity fields. A value longer than its field makes ConvertAscToBcdArray
            // throw.
            string invoiceNo = receipt.DocumentNo;
            string invoiceTaxId = receipt.IdentityNumber;
            ulong hTrx = 0;
            invoiceInfo.no = new byte[25];
            ConvertAscToBcdArray(invoiceNo, ref invoiceInfo.no, invoiceInfo.no.Length);
            invoiceInfo.tck_no = new byte[12];
            ConvertAscToBcdArray(invoiceTaxId, ref invoiceInfo.tck_no, invoiceInfo.tck_no.Length);
            invoiceInfo.vk_no = new byte[12];
            ConvertAscToBcdArray(invoiceTaxId, ref invoiceInfo.vk_no, invoiceInfo.vk_no.Length);
            invoiceInfo.date = new byte[3];
            // The date is built as six digits, day-month-two-digit-year. Each digit pair is then
            // read as a hex byte, so the digits "12" become byte 0x12, and the three bytes are
            // reversed into year-month-day order.
            string dateStrings = DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString().Substring(2, 2).PadLeft(2, '0');
            ConvertStringToHexArray(dateStrings, ref invoiceInfo.date, 3);
            Array.Reverse(invoiceInfo.date);

            // In batch mode the invoice data and the invoice header are queued, and then the lines
            // through SendVoucher.
            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                int len = Json_GMPSmartDLL.prepare_SetInvoice(dataBuffer, dataBuffer.Length, ref invoiceInfo);
                AddIntoCommandBatch("prepare_SetInvoice", PrepareLoadCommand, dataBuffer, len);
                Array.Clear(dataBuffer, 0, dataBuffer.Length);
                len = GMPSmartDLL.prepare_TicketHeader(dataBuffer, dataBuffer.Length, TTicketType.TInvoice);
                AddIntoCommandBatch("prepare_TicketHeader", PrepareLoadCommand, dataBuffer, len);
            }
            else
            {
                uint ret = 0;
                // A transaction is opened only when none is active. AddTrxHandles stores the new
                // handle before ret is checked, so even a failed start replaces the active handle.
                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    ulong startTrx = 0;
                    ret = GMPSmartDLL.FP3_Start(CurrentInterface, ref startTrx, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10_000u);
                    AddTrxHandles(CurrentInterface, startTrx, isBackground);
                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("FP3_Start", ret);
                    }
                    // Option flags are set right after starting, using the fixed flags from
                    // GetDefaultFlags.
                    ret = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref hTrx, GetDefaultFlags(), 0, 10_000u);
                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("FP3_OptionFlags", ret);
                    }
                }
                ret = Json_GMPSmartDLL.FP3_SetInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref invoiceInfo, ref stTicket, 10_000u);

                if (ret != 0)
                {
                    return HandleErrorCode<bool>("FP3_SetInvoice", ret);
                }

                // Header codes 0 and 0x81E are both accepted as a reason to sell the lines.
                ret = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, 10_000u);
                if (ret == 0 || ret == (uint)ErrorValues.APP_ERR_TICKET_HEADER_ALREADY_PRINTED)
                {
                    // The nested SendVoucher sells the lines on this handle, because StartTicket
                    // skips FP3_Start while a handle is active. Its result is returned, so a
                    // refused line fails the invoice and 0x81E does not.
                    return SendVoucher(new ReceiptDto { Lines = receipt.Lines });
                }
                return HandleErrorCode<bool>("FP3_TicketHeader", ret);
            }

            return SendVoucher(new ReceiptDto { Lines = receipt.Lines });
        }

        public static void ConvertStringToHexArray(string s, ref byte[] Out_byteArr, int byteArrLen)
        {
            // Each two-character pair is parsed as a hex byte and kept in the same order, unlike
            // StringToByteArray, which reverses the order. Out_byteArr must hold s.Length/2 bytes.
            byte[] tmp = new byte[s.Length / 2];
            for (int i = 0; i < tmp.Length; i++)
            {
                string temp = s.Substring(i * 2, 2);
                tmp[i] = Convert.ToByte(temp, 16);
            }
            Array.Copy(tmp, 0, Out_byteArr, 0, tmp.Length);

        }


        public static void ConvertAscToBcdArray(string str, ref byte[] arr, int arrLen)
        {
            // The first str.Length bytes of the string's default-encoding bytes are copied as they
            // are. A null string, or one longer than arr, makes the copy throw.
            Array.Copy(System.Text.Encoding.Default.GetBytes(str), 0, arr, 0, str.Length);

        }

        /// <summary>
        /// Belgenize madde satar
        /// </summary>
        /// <param name="item"></param>
        private MethodResult<bool> SalesVoucher(ReceiptItemDto item)
        {
            ST_TICKET stTicket = new ST_TICKET();
            ST_ITEM stAddItem = new ST_ITEM();
            // Byte 2 of the decimal's flags word is its scale. For example, 1.250m has scale 3, so
            // the multiplier becomes 1000 and the count sent is 1250 with precision 3. A whole
            // quantity like 2m has scale 0, a multiplier of 1 and a count of 2.
            int numbersAfterDecimalPoints = BitConverter.GetBytes(decimal.GetBits(item.Quantity)[3])[2];
            int zeroCountForConvert = Convert.ToInt32(("1").PadRight(numbersAfterDecimalPoints + 1, '0'));
            ushort currencyType = 949;
            uint ret = 0;

            byte unit = Convert.ToByte(GetUnit(item.UnitName));

            decimal calculatedAmount = Math.Round(item.Amount, 2);

            /// Receiptteki tek bir maddeyi temsil etmektedir. Eklenecek ve ya iade edilecek ürünü temsil etmektedir
            stAddItem.type = 1;
            stAddItem.subType = (byte)ESubProdSale.SUB_PROD_DOMESTIC;
            // VatOrder is 1-based and deptIndex is 0-based. A VatOrder of 0 wraps to 255 through
            // the unchecked byte cast.
            stAddItem.deptIndex = (byte)(item.VatOrder - 1);
            // The amount is rounded to two decimals and sent as unsigned cents. A negative amount
            // throws OverflowException.
            stAddItem.amount = Convert.ToUInt32(calculatedAmount * 100);
            stAddItem.currency = currencyType;
            stAddItem.count = Convert.ToUInt32(item.Quantity * zeroCountForConvert);
            stAddItem.unitType = unit;
            stAddItem.pluPriceIndex = 0;
            stAddItem.name = item.StockName.ClearCharacter();
            stAddItem.barcode = item.Barcode;

            stAddItem.countPrecition = (byte)numbersAfterDecimalPoints;

            // In batch mode the item sale is only queued, and success is returned.
            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                int len = Json_GMPSmartDLL.prepare_ItemSale(dataBuffer, dataBuffer.Length, ref stAddItem);
                AddIntoCommandBatch("prepare_ItemSale", PrepareLoadCommand, dataBuffer, len);
            }
            else
            {
                bool error = false;
                do
                {
                    error = false;
                    // StartTicket opens a TProcessSale ticket only when no handle is active. Later
                    // lines of the same receipt therefore reuse the open ticket.
                    ret = StartTicket(TTicketType.TProcessSale);

                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("StartTicket", ret);
                    }

                    stTicket.SaleInfo[0] = new ST_SALEINFO();

                    ret = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stAddItem, ref stTicket, 10_000);

                    // On code 0x81D the current ticket is closed and the sale is retried. If the
                    // close succeeds, the handle is reset and the next pass starts a new ticket.
                    // If the close fails, the handle stays and the 0x81D is returned.
                    if (ret == (uint)ErrorValues.APP_ERR_TICKET_HEADER_NOT_PRINTED)
                    {
                        ClearTransactionUniqueId(CurrentInterface);
                        ulong hTrx = GetTransactionHandle(CurrentInterface);
                        uint ret2 = GMPSmartDLL.FP3_Close(CurrentInterface, hTrx, 10_000);
                        if (ret2 == 0)
                        {
                            DeleteTrxHandles(CurrentInterface, hTrx);
                        }
                        error = ret2 == 0;
                    }
                } while (error);

                if (ret != 0)
                {
                    return HandleErrorCode<bool>("FP3_ItemSale", ret);
                }
                return HandleErrorCode<bool>("", ret);
            }
            return new MethodResult<bool>
            {
                Success = true
            };
        }

        /// <summary>
        /// Creates a meal voucher receipt with the given lines
        /// </summary>
        /// <param name="receipt"> Receipt </param>
        public MethodResult<bool> SendMealVoucher(ReceiptDto receipt)
        {
            // Opens a meal-voucher ticket and then sells the lines through SendVoucher, whose
            // result is returned. In batch mode the ticket header and the lines are queued.
            uint ret = 0;
            ulong hTrx = 0;

            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                int len = GMPSmartDLL.prepare_TicketHeader(dataBuffer, dataBuffer.Length, TTicketType.TYemekceki);
                AddIntoCommandBatch("prepare_TicketHeader", PrepareLoadCommand, dataBuffer, len);
            }
            else
            {
                // The start and option-flag sequence matches SellingInvoice: the new handle is
                // stored before ret is checked.
                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    ulong startTrx = 0;
                    ret = GMPSmartDLL.FP3_Start(CurrentInterface, ref startTrx, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10_000u);
                    AddTrxHandles(CurrentInterface, startTrx, isBackground);
                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("FP3_Start", ret);
                    }
                    ret = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref hTrx, GetDefaultFlags(), 0, 10_000u);
                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("FP3_OptionFlags", ret);
                    }
                }
                ret = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TYemekceki, 10_000u);
                if (ret == 0 || ret == (uint)ErrorValues.APP_ERR_TICKET_HEADER_ALREADY_PRINTED)
                {
                    return SendVoucher(new ReceiptDto { Lines = receipt.Lines });
                }
                return HandleErrorCode<bool>("FP3_TicketHeader", ret);
            }
            return SendVoucher(new ReceiptDto { Lines = receipt.Lines });
        }

        /// <summary>
        /// Opens a meal-voucher ticket header and then runs SendInvoice on it, whose result is
        /// returned. SellingInvoice then sends the invoice data and a second header of type
        /// TInvoice on the same handle.
        /// </summary>
        public MethodResult<bool> SendMealInvoice(ReceiptInvoiceDto receipt)
        {
            uint ret = 0;
            ulong hTrx = 0;

            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                int len = GMPSmartDLL.prepare_TicketHeader(dataBuffer, dataBuffer.Length, TTicketType.TYemekceki);
                AddIntoCommandBatch("prepare_TicketHeader", PrepareLoadCommand, dataBuffer, len);
            }
            else
            {
                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    ulong startTrx = 0;
                    ret = GMPSmartDLL.FP3_Start(CurrentInterface, ref startTrx, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10_000u);
                    AddTrxHandles(CurrentInterface, startTrx, isBackground);
                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("FP3_Start", ret);
                    }
                    ret = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref hTrx, GetDefaultFlags(), 0, 10_000u);
                    if (ret != 0)
                    {
                        return HandleErrorCode<bool>("FP3_OptionFlags", ret);
                    }
                }
                ret = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TYemekceki, 10_000u);
                if (ret == 0 || ret == (uint)ErrorValues.APP_ERR_TICKET_HEADER_ALREADY_PRINTED)
                {
                    return SendInvoice(new ReceiptInvoiceDto
                    {
                        Lines = receipt.Lines,
                        IdentityNumber =  receipt.IdentityNumber,
                        DocumentNo =  receipt.DocumentNo,
                        DiscountDescription = receipt.DiscountDescription
                    });
                }
                return HandleErrorCode<bool>("FP3_TicketHeader", ret);
            }
            return SendInvoice(receipt);
        }

        /// <summary>
        /// Converts the unit name to the device unit type.
        /// </summary>
        /// <param name="birimAdi">Unit name</param>
        private EItemUnitTypes GetUnit(String birimAdi)
        {
            // Matching ignores case but uses the current culture's lowercasing. An unrecognised
            // name falls back to ITEM_NUMBER, and a null name throws.
            switch (birimAdi.ToLower())
            {
                case "adet":
                    return EItemUnitTypes.ITEM_NUMBER;
                case "cm":
                    return EItemUnitTypes.ITEM_SANTIMETRE;
                case "cm2":
                    return EItemUnitTypes.ITEM_SANTIMETREKARE;
                case "cm3":
                    return EItemUnitTypes.ITEM_SANTIMETREKUP;
                case "dm":
                    return EItemUnitTypes.ITEM_DESIMETRE;
                case "dm2":
                    return EItemUnitTypes.ITEM_DESIMETREKARE;
                case "dm3":
                    return EItemUnitTypes.ITEM_DESIMETREKUP;
                case "dönüm":
                    return EItemUnitTypes.ITEM_DONUM;
                case "gram":
                    return EItemUnitTypes.ITEM_GRAM;
                case "kg":
                case "kilogram":
                    return EItemUnitTypes.ITEM_KILOGRAM;
                case "km":
                    return EItemUnitTypes.ITEM_KILOMETRE;
                case "litre":
                    return EItemUnitTypes.ITEM_LITRE;
                case "m2":
                    return EItemUnitTypes.ITEM_METREKARE;
                case "m3":
                    return EItemUnitTypes.ITEM_METREKUP;
                case "miligram":
                    return EItemUnitTypes.ITEM_MILIGRAM;
                case "mm":
                    return EItemUnitTypes.ITEM_MILIMETRE;
                case "mm2":
                    return EItemUnitTypes.ITEM_MILIMETREKARE;
                case "mm3":
                    return EItemUnitTypes.ITEM_MILIMETREKUP;
                case "mt":
                    return EItemUnitTypes.ITEM_METRE;
                case "ton":
                    return EItemUnitTypes.ITEM_TON;
                default:
                    return EItemUnitTypes.ITEM_NUMBER;
            }
        }

        private uint StartTicket(TTicketType ticketType)
        {
            ulong hTrx = 0;
            uint ret = 0;

            // A new transaction starts only when no handle is active. Otherwise ret stays 0 and
            // the open ticket is reused without sending another header.
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                // A sale ticket keeps the stored unique id. Every other ticket type clears it
                // first, so it starts with a fresh id.
                if (ticketType != TTicketType.TProcessSale)
                {
                    ClearTransactionUniqueId(CurrentInterface);
                }

                byte[] TestData = new byte[] { 0x74, 0x65, 0x73, 0x74, 0x64, 0x61, 0x74, 0x61 };
                // The start carries the TSM signature, when set, and a fixed test-data buffer.
                // AddTrxHandles then stores the returned handle whatever the result.
                ret = GMPSmartDLL.FP3_Start(CurrentInterface, ref hTrx, isBackground, GetUniqueIdByInterface(CurrentInterface), 24,
                                            TsmSign, (TsmSign == null) ? 0 : TsmSign.Length, TestData, TestData.Length, 10_000u);
                AddTrxHandles(CurrentInterface, hTrx, isBackground);

                // Code 0x820 makes the code void and close the ticket the device still holds. ret
                // keeps 0x820, so the caller still gets an error, and a retry finds no active
                // handle if the close succeeded.
                if (ret == (uint)ErrorValues.APP_ERR_ALREADY_DONE)
                {
                    VoidAndCloseTicket();
                }
                else if (ret == 0)
                {
                    ret = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), ticketType, 10_000u);
                }
            }
            // Any nonzero result makes StartTicket close the current handle, and the handle is
            // cleared only if that close returns 0.
            if (ret != 0)
            {
                ulong hTrx2 = GetTransactionHandle(CurrentInterface);
                uint ret2 = GMPSmartDLL.FP3_Close(CurrentInterface, hTrx2, 10_000);
                if (ret2 == 0)
                {
                    DeleteTrxHandles(CurrentInterface, hTrx2);
                }
            }
            return ret;
        }

        /// <summary>
        /// Ürünlere ve fişe ekleme azaltma işlemlerinin yapılabileceği fonksiyondur
        /// </summary>
        /// <param name="itemNo"> Silinmiş veya yeni eklenmiş olan itemin no si (65535)Receipt için. </param>
        /// <param name="changedAmount"> ürün için: Kuruş olarak tutar, Receipt için:yüzde değeri </param>
        /// <param name="adjustmentType"> Genel artırma, Genel azaltma, Yüzde Artırma, Yüzde Azaltma</param>
        /// <param name="message"> girilen tutar hakkında bir not düşer Örnek: Günün Kampanya Ürünü... </param>
        private MethodResult<bool> ItemProc(ushort itemNo, int changedAmount, int adjustmentType, string message)
        {
            // The initial value is what comes back when adjustmentType matches none of the cases in
            // direct mode. In batch mode an unmatched adjustmentType queues nothing and reports
            // success.
            uint ret = (uint)ErrorValues.DLL_RETCODE_FAIL;
            ST_TICKET stTicket = new ST_TICKET();

            if (Mode == Modes.BatchMode)
            {
                byte[] dataBuffer = new byte[1024];
                switch (adjustmentType)
                {
                    case 0:
                        int len = GMPSmartDLL.prepare_Plus(dataBuffer, dataBuffer.Length, changedAmount, itemNo);
                        AddIntoCommandBatch("prepare_Plus", PrepareLoadCommand, dataBuffer, len);
                        break;
                    case 1:
                        int len2 = GMPSmartDLL.prepare_Minus(dataBuffer, dataBuffer.Length, changedAmount, itemNo);
                        AddIntoCommandBatch("prepare_Minus", PrepareLoadCommand, dataBuffer, len2);
                        break;
                    case 2:
                        // The percentage cases convert the value to a byte, so values outside 0 to
                        // 255 throw OverflowException.
                        int len3 = GMPSmartDLL.prepare_Inc(dataBuffer, dataBuffer.Length, Convert.ToByte(changedAmount), itemNo);
                        AddIntoCommandBatch("prepare_Inc", PrepareLoadCommand, dataBuffer, len3);
                        break;
                    case 3:
                        int len4 = GMPSmartDLL.prepare_Dec(dataBuffer, dataBuffer.Length, Convert.ToByte(changedAmount), itemNo);
                        AddIntoCommandBatch("prepare_Dec", PrepareLoadCommand, dataBuffer, len4);
                        break;
                }
                return HandleErrorCode<bool>("", 0);
            }

            // Type 0 adds an amount and type 1 subtracts one, both in cents. Type 2 raises by a
            // percentage and type 3 lowers by one. Item number 65535 applies the change to the
            // whole receipt instead of one item.
            switch (adjustmentType)
            {
                case 0:
                    ret = Json_GMPSmartDLL.FP3_Plus(CurrentInterface, GetTransactionHandle(CurrentInterface), changedAmount, message, ref stTicket, itemNo, 100_000u);
                    break;
                case 1:
                    ret = Json_GMPSmartDLL.FP3_Minus(CurrentInterface, GetTransactionHandle(CurrentInterface), changedAmount, message, ref stTicket, itemNo, 100_000u);
                    break;
                case 2:
                    // The percentage calls also pass changedAmount by reference after the item
                    // number.
                    ret = Json_GMPSmartDLL.FP3_Inc(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToByte(changedAmount), message, ref stTicket, itemNo, ref changedAmount, 100_000u);
                    break;
                case 3:
                    ret = Json_GMPSmartDLL.FP3_Dec(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToByte(changedAmount), message, ref stTicket, itemNo, ref changedAmount, 100_000u);
                    break;
            }
          
            // The function name is left empty, and the result depends only on the device code.
            return HandleErrorCode<bool>("", ret);
        }

        /// <summary>
        /// General increase for Receipt 
        /// </summary>
        /// <param name="amount"> For Receipt: Cents </param>
        /// <param name="message">Give the name of the operation </param>
        private MethodResult<bool> VoucherAmountIncrease(int amount, string message)
        {
            // Item number 65535 targets the whole receipt with an amount increase given in cents.
            return ItemProc(65535, amount, 0, message);
        }
        /// <summary>
        /// General amount discount for Receipt 
        /// </summary>
        /// <param name="amount"> For Receipt: Cents </param>
        /// <param name="message">Give the name of the operation  </param>
        private MethodResult<bool> VoucherAmountDecrease(int amount, string message)
        {
            // Item number 65535 targets the whole receipt with an amount decrease given in cents.
            // SendVoucher uses this to close a negative total gap.
            return ItemProc(65535, amount, 1, message);
        }
        /// <summary>
        /// General percentage increase for Receipt 
        /// </summary>
        /// <param name="amount"> Rate(%) </param>
        /// <param name="message">Give the name of the operation  </param>
        private MethodResult<bool> VoucherPercentIncrease(int amount, string message)
        {
            return ItemProc(65535, amount, 2, message);
        }
        /// <summary>
        /// General percentage discount for Receipt 
        /// </summary>
        /// <param name="amount"> Rate(%) </param>
        /// <param name="message">Give the name of the operation  </param>
        private MethodResult<bool> VoucherPercentDecrease(int amount, string message)
        {
            return ItemProc(65535, amount, 3, message);
        }
        /// <summary>
        /// Item increase 
        /// </summary>
        /// <param name="urunNo"> Item number </param>
        /// <param name="amount"> For product: Cents </param>
        /// <param name="message">Give the name of the operation  </param>
        private MethodResult<bool> ProductAmountIncrease(ushort urunNo, int amount, string message)
        {
            // urunNo is the 0-based position of the item as sold on the current ticket.
            return ItemProc(urunNo, amount, 0, message);
        }

        /// <summary>
        /// Item amount reduction function 
        /// </summary>
        /// <param name="urunNo"> Item number </param>
        /// <param name="amount">For product: Cents </param>
        /// <param name="message">Give the name of the operation  </param>
        private MethodResult<bool> ProductAmountDecrease(ushort urunNo, int amount, string message)
        {
            // SendVoucher calls this with the line's position and its discount in cents.
            return ItemProc(urunNo, amount, 1, message);
        }
        /// <summary>
        /// Item percentage up 
        /// </summary>
        /// <param name="urunNo"> Item number </param>
        /// <param name="amount"> Rate(%) </param>
        /// <param name="message"> Give the name of the operation </param>
        private MethodResult<bool> ProductPercentIncrease(ushort urunNo, int amount, string message)
        {
            return ItemProc(urunNo, amount, 2, message);
        }
        /// <summary>
        /// The percentage of the item decreases 
        /// </summary>
        /// <param name="urunNo"> Item number </param>
        /// <param name="amount"> Rate(%) </param>
        /// <param name="message"> Give the name of the operation  </param>
        private MethodResult<bool> ProductPercentDecrease(ushort urunNo, int amount, string message)
        {
            return ItemProc(urunNo, amount, 3, message);
        }

        public MethodResult<bool> SetDepartment(ReceiptDepartmentDto departmentDto)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the system departments and VAT rates.
        /// </summary>
        public MethodResult<bool> SetTaxDepartments(List<ReceiptDepartmentDto> departments)
        {
            uint ret = 0;
            // All 12 departments are read and written back together, so only the entries in the
            // list differ from what the device reported.
            ST_DEPARTMENT[] departmentList = new ST_DEPARTMENT[12];
            for (int i = 0; i < departmentList.Length; i++)
            {
                departmentList[i] = new ST_DEPARTMENT();
            }
            // A failed read stops before anything is written back.
            ret = ReadDepartments(ref departmentList);

            if (ret != 0)
            {
                return HandleErrorCode<bool>("FP3_GetDepartments_Ex", ret);
            }

            // Every department in the list is applied.
            foreach (ReceiptDepartmentDto receiptDepartment in departments)
            {
                // DepartmentNo is 1-based. A value outside 1 to 12 throws IndexOutOfRangeException.
                int index = receiptDepartment.DepartmentNo - 1;
                departmentList[index].u8TaxIndex = receiptDepartment.VatNo;
                departmentList[index].szDeptName = receiptDepartment.DepartmentName;
                departmentList[index].iUnitType = EItemUnitTypes.ITEM_NUMBER;
                // Price and limit are stored as unsigned cents. For example, 12.50 becomes 1250,
                // and a negative value throws OverflowException.
                departmentList[index].u64Price = Convert.ToUInt64(receiptDepartment.Price * 100m);
                departmentList[index].iCurrencyType = ECurrency.CURRENCY_TL;
                departmentList[index].u64Limit = Convert.ToUInt64(receiptDepartment.Limit * 100m);
                departmentList[index].bLuchVoucher = 0;
            }
            // All 12 entries are written back with a fixed password argument, and this call's code
            // decides the result.
            ret = Json_GMPSmartDLL.FP3_SetDepartments(CurrentInterface, ref departmentList, 12, "0000");

            if (ret != 0)
            {
                return HandleErrorCode<bool>("SetTaxDepartments", ret);
            }


            return new MethodResult<bool>
            {
                Success = true
            };
        }

        public MethodResult<bool> SetVatRates(List<TaxDto> tins)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Initializes the interface with the information defined in the XML file to pair with the interface
        /// </summary>
        public MethodResult<bool> Start()
        {
            ST_ECHO echo = new ST_ECHO();
            ST_GMP_PAIR pairingSetup = new ST_GMP_PAIR();
            ulong dummyTrxHandle = 0;
            // An echo must succeed before pairing is attempted.
            uint ret = Json_GMPSmartDLL.FP3_Echo(CurrentInterface, ref echo, 10_000u);
            if (ret != 0)
            {
                return HandleErrorCode<bool>("FP3_Echo", ret);
            }

            // The pairing request uses fixed device and register identifiers, plus the current
            // date as ddMMyy and time as HHmmss.
            pairingSetup.szExternalDeviceBrand = "WORLDLINE";
            pairingSetup.szExternalDeviceModel = "IWE280";
            pairingSetup.szExternalDeviceSerialNumber = "12344567";
            pairingSetup.szEcrSerialNumber = "JHWE20000079";
            pairingSetup.szProcOrderNumber = "000001";
            pairingSetup.szProcDate = DateTime.Now.ToString("ddMMyy");
            pairingSetup.szProcTime = DateTime.Now.ToString("HHmmss");

            // The pairing response is stored in the pairingResp field.
            ret = Json_GMPSmartDLL.FP3_StartPairingInit(CurrentInterface, ref pairingSetup, ref pairingResp, 10_000u);

            if (ret != 0)
            {
                return HandleErrorCode<bool>("FP3_GetTicket", ret);
            }

            /// Transaction handle created in the driver is associated with the interface handle.
            AddTrxHandles(CurrentInterface, dummyTrxHandle, isBackground);

            if (ret == (uint)ErrorValues.APP_ERR_ALREADY_DONE)
            {
                ST_TICKET stTicket = new ST_TICKET();

                ret = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10_000u);
                for (int j = 0; j < stTicket.totalNumberOfPayments; j++)
                {
                    ret = Json_GMPSmartDLL.FP3_VoidPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), (ushort)j, ref stTicket, 100_000u);
                }

                VoidAndCloseTicket();
            }

            return HandleErrorCode<bool>("FP3_GetTicket", ret);
        }

        public MethodResult<bool> GetTicket()
        {
            ST_TICKET stTicket = new ST_TICKET();

            // Only success or failure is reported. The ticket contents read here are not returned.
            uint ret = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10_000u);

            if (ret != 0)
            {
                return HandleErrorCode<bool>("FP3_GetTicket", ret);
            }

            return new MethodResult<bool>
            {
                Success = true
            };
        }

        public MethodResult<bool> TerminateVoucher()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Performs the correspondence of errors created in the driver and the description of the error
        /// </summary>
        /// <param name="errorCode"> Error created in driver </param>
        private MethodResult<T> HandleErrorCode<T>(string function, uint errorCode)
        {
            ulong hTrx = 0;

            // Code 0x90D triggers a restart: FP3_Start runs again, and if that returns 0x820 the
            // open ticket is reloaded. The message then describes the restart outcome, but Success
            // still reflects the original code. For example, a 0x90D followed by a successful
            // restart still returns failure, with the message for code 0.
            string[] errorMessage = GetErrorMessage(errorCode);
            if (errorCode == (uint)ErrorValues.APP_ERR_GMP3_TIMEOUT)
            {
                uint startResult = GMPSmartDLL.FP3_Start(CurrentInterface, ref hTrx, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, (TsmSign == null) ? 0 : TsmSign.Length, null, 0, 10_000u);
                AddTrxHandles(CurrentInterface, hTrx, isBackground);
                if (startResult == (uint)ErrorValues.APP_ERR_ALREADY_DONE)
                {
                    startResult = ReloadTransaction();
                }
                errorMessage = GetErrorMessage(startResult);
            }

            // Every nonzero code, 0x820 and 0x81E included, becomes Success false.
            return new MethodResult<T>()
            {
                ErrorCode = errorMessage != null ? errorMessage[0] : "",
                ErrorMessage = errorMessage != null ? errorMessage[1] : "",
                Success = errorCode == 0
            };
        }

        /// <summary>
        /// Returns the serial number of the current Receipt
        /// </summary>
        /// <param name="InterfaceHandle"> Serial number of the current Receipt in the interface </param>
        public byte[] GetUniqueIdByInterface(uint InterfaceHandle)
        {
            // A new array is always returned, and the stored id is copied into it, so callers
            // cannot change the stored entry. An interface with no entry gets a freshly allocated
            // 24-byte array.
            byte[] UniqueId = new byte[24];
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
            {
                Array.Copy(TransactionUniqueIdList[InterfaceHandle], UniqueId, 24);
            }
            return UniqueId;
        }

        /// <summary>
        /// Reloads the unfinished transaction of the interface.
        /// </summary>
        /// <returns>reloadRet for interface's response </returns>
        private uint ReloadTransaction()
        {
            uint reloadRet = 0;
            ST_TICKET stTicket = new ST_TICKET();
            ulong hTrx = 0;
            // The option flags are set before the open ticket is read back. A failure there is
            // returned without reading the ticket.
            reloadRet = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref hTrx, GetDefaultFlags(), 0, 10_000u);
            if (reloadRet != 0)
            {
                return reloadRet;
            }
            /// The driver is asked for the uncompleted receipt.
            reloadRet = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10_000u);

            return reloadRet;
        }

        /// <summary>
        /// Returns the default notification flags passed to the driver for the transaction.
        /// </summary>
        private ulong GetDefaultFlags()
        {
            // The same fixed flag value is passed to every FP3_OptionFlags call in this class.
            return 7;
        }

        /// <summary>
        /// Sets the transaction handle renewed by FP3Start as the active transaction handle.
        /// </summary>
        /// <param name="hInt"> Interface handle </param>
        /// <param name="hTrx">  Transaction handle</param>
        /// <param name="IsBackGround"> Check the information as background </param>
        private void AddTrxHandles(uint hInt, ulong hTrx, byte IsBackGround)
        {
            // The active handle is replaced on every call, even with zero or with a handle
            // returned by a failed FP3_Start.
            ACTIVE_TRX_HANDLE = hTrx;
            foreach (var item in HandleList)
            {
                if (item.Tag == hInt)
                {
                    if (IsBackGround != 0)
                    {
                        break;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Error descriptions are received from the driver
        /// </summary>
        /// <param name="errorCode">The error code produced by the driver</param>
        /// <returns>Error descriptions</returns>
        string[] GetErrorMessage(uint errorCode)
        {
            string customDescription = "";
            try
            {
                // A Turkish description is looked up first, and any exception from the lookup is
                // ignored so the driver's own text is used instead.
                customDescription = ErrorHelper.GetErrorTurkishDescription((ErrorValues)errorCode);
            }
            catch (Exception)
            {
            }


            byte[] errorDesc = new byte[256];
            // The driver writes its description into a 256-byte buffer, which is decoded with
            // GMP_Tools.SetEncoding.
            GMPSmartDLL.GetErrorMessage(errorCode, errorDesc);
            // The code is written as hex padded to four characters, so 0x81D gives "081D" and 0
            // gives "0000". The second element is the chosen description.
            return new string[] {
                errorCode.ToString("X2").PadLeft(4,'0'),
                !String.IsNullOrEmpty(customDescription) ? customDescription : GMP_Tools.SetEncoding(errorDesc) };
        }
    }
}
