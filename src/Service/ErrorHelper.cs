/*
 * Maps each member of the ErrorValues enum to a fixed message string through one switch. Every
 * named case returns a string literal, and anything else gets an empty string. The method reads no
 * state and has no side effects, so it can be called at any point, in any order and from
 * concurrent requests. The codes fall into runs by prefix (TRAN_RESULT, APP_ERR, APP_ERR_GMP3,
 * ING_PRN_RET, DLL_RETCODE), and each run has its own message language and prefix style. Several
 * distinct codes share identical text, so the message alone cannot always be turned back into its
 * code.
 */
using HizliSatisIngenicoApi.Enums;
using System;
using System.Linq;

namespace HizliSatisIngenicoApi.Service
{
    /// <summary>
    /// Static and without fields: there is nothing to construct or initialise, and each call
    /// depends only on its argument.
    /// </summary>
    public static class ErrorHelper
    {
        /// <summary>
        /// Never returns null: every branch returns a literal, and the default branch returns an
        /// empty string. Success and in-progress codes also get text, so a non-empty result does
        /// not mean an error occurred; test the enum value for that. Example: TRAN_RESULT_OK yields
        /// a success sentence. A number cast to ErrorValues that matches no case label falls to
        /// default and yields an empty string.
        /// </summary>
        public static string GetErrorTurkishDescription(ErrorValues ErrorCode)
        {
            // Each case label must have a distinct constant value. If two ErrorValues members
            // share a number, listing both here stops the build, so a new enum member with an
            // existing value can be covered only once. Every branch returns, so there is no
            // fall-through and the order of the cases does not change any result; codes are
            // matched purely by value.
            switch (ErrorCode)
            {
                // Success is mapped to a message as well, so callers may pass every result code
                // through here, not only failures.
                case ErrorValues.TRAN_RESULT_OK:
                    return "İşlem Başarılı sonuçlandı.";
                // A refusal at the transaction-result level. APP_ERR_NOT_ALLOWED and
                // APP_ERR_PAYMENT_NOT_ALLOWED further down are other refusal codes, and each has a
                // different text.
                case ErrorValues.TRAN_RESULT_NOT_ALLOWED:
                    return "İşleme İzin Verilmedi.";
                // This text ends with a period. The APP_ERR_GMP3_TIMEOUT and DLL_RETCODE_TIMEOUT
                // texts use the same words without it, so the three timeout codes produce two
                // distinct strings, not three.
                case ErrorValues.TRAN_RESULT_TIMEOUT:
                    return "Zaman Aşımı.";
                // The user abort at this level has its own text. APP_ERR_GMP3_USER_BREAK later
                // returns a different wording, so the two codes stay distinguishable by message.
                case ErrorValues.TRAN_RESULT_USER_ABORT:
                    return "Işlem Kullanıcı Tarafından Sonlandırıldı.";
                // EKU problems at this level get a general text. The EKU software version, EKU
                // report type and EKU state codes later in the table each have a more specific
                // one.
                case ErrorValues.TRAN_RESULT_EKU_PROBLEM:
                    return "Eku de Sorun Oluştu.";
                // An in-progress state, not a failure. A caller that treats every code other than
                // TRAN_RESULT_OK as an error would report this one as a failed operation.
                case ErrorValues.TRAN_RESULT_CONTINUE:
                    return "İşlem Devam Ediyor";
                // Three paper-related members exist: this one, APP_ERR_APL_NO_PAPER and
                // ING_PRN_RET_NO_PAPER. Each returns a different string, and the printer one is in
                // English.
                case ErrorValues.TRAN_RESULT_NO_PAPER:
                    return "Kağıt Bitti";
                // The APP_ERR_FISCAL run starts here, and its texts carry no prefix. This plural
                // exchange-rates code and the singular APP_ERR_FISCAL_EXCHANGE_RATE_NOT_FOUND
                // further down are separate members whose texts differ only in number.
                case ErrorValues.APP_ERR_FISCAL_EXCHANGE_RATES_NOT_FOUND:
                    return "Kur Oranları Bulunamadı";
                case ErrorValues.APP_ERR_FISCAL_ALREADY_CANCELED_ITEM:
                    return "Daha Önce İptal Edilmiş Ürün";
                case ErrorValues.APP_ERR_FISCAL_INVALID_DISCOUNT_RATE:
                    return "Geçersiz İndirim Oranı";
                case ErrorValues.APP_ERR_FISCAL_DISCOUNT_RATE_NOT_SET:
                    return "İndirim Oranı Set Edilmemiş";
                case ErrorValues.APP_ERR_FISCAL_INVALID_INCREASE_RATE:
                    return "Geçersiz Arttırım Oranı";
                case ErrorValues.APP_ERR_FISCAL_INCREASE_RATE_NOT_SET:
                    return "Arttırım Oranı Set Edilmemiş";
                case ErrorValues.APP_ERR_FISCAL_DISCOUNT_ALREADY_DONE:
                    return "Zaten İndirim Yapılmış";
                case ErrorValues.APP_ERR_FISCAL_INCREASE_ALREADY_DONE:
                    return "Zaten Arttırım Yapılmış";
                // APP_ERR_FISCAL_NO_PRETOTAL, APP_ERR_FISCAL_DEPARTMENT_ENTRY_INCOMPLETE,
                // APP_ERR_APL_NO_PAPER and APP_ERR_ALLOCATION all return this same single word.
                // The string therefore cannot be mapped back to one of those four codes.
                case ErrorValues.APP_ERR_FISCAL_NO_PRETOTAL:
                    return "Kullanılmıyor";
                case ErrorValues.APP_ERR_FISCAL_INVALID_ENTRY:
                    return "Geçersiz Giriş";
                case ErrorValues.APP_ERR_FISCAL_KDV_RATE_NOT_FOUND:
                    return "KDV Oranı Bulunamadı";
                // This ticket-limit text differs from the one for APP_ERR_FIS_LIMITI_ASILAMAZ by
                // the verb form, so the two codes remain distinguishable by text.
                case ErrorValues.APP_ERR_FISCAL_TICKET_LIMIT_EXCEED:
                    return "Fiş Limiti Aşıldı";
                // APP_ERR_TICKET_SALE_ITEM_LIMIT_EXCEED further down returns a longer, different
                // wording for a similar item limit.
                case ErrorValues.APP_ERR_FISCAL_SALE_ITEM_LIMIT_EXCEED:
                    return "Ürün Limiti Aşıldı";
                case ErrorValues.APP_ERR_FISCAL_CASH_ENTRY_LIMIT_EXCED:
                    return "Nakit Ödeme Limiti Aşıldı";
                case ErrorValues.APP_ERR_FISCAL_INVALID_CURRENCY:
                    return "Geçersiz Kur";
                // A precondition text: it reports that the operation has to wait for a GIB
                // connection. Several certificate and package codes later in the table also name
                // GIB in their texts.
                case ErrorValues.APP_ERR_NOT_ALLOWED_BEFORE_GIB_CONNECTION:
                    return "İşlemi Yapabilmek İçin Önce GIB e Bağlanılmalı";
                // The member name is Turkish while its neighbours are English. Matching ignores
                // names and works on the value alone, so both kinds behave the same.
                case ErrorValues.APP_ERR_KISIM_FIYAT_LIMITI_ASILAMAZ:
                    return "Kısım Satış Limiti Aşılamaz";
                case ErrorValues.APP_ERR_FISCAL_DEPARTMENT_ENTRY_INCOMPLETE:
                    return "Kullanılmıyor";
                case ErrorValues.APP_ERR_FISCAL_EXCHANGE_RATE_NOT_FOUND:
                    return "Kur Oranı Bulunamadı";
                // The APP_ERR_APL codes prefix their text with "Uygulama". It is written here and
                // in the next case without a space before the colon and elsewhere with one
                // ("Uygulama :"). A caller that strips or matches this prefix must allow both
                // forms.
                case ErrorValues.APP_ERR_APL_CRC_ERROR:
                    return "Uygulama: CRC Hatası";
                case ErrorValues.APP_ERR_APL_VERS_ERROR:
                    return "Uygulama: Versiyon Hatası";
                // APP_ERR_PAYMENT_FOUND further down returns a longer text with a follow-up
                // instruction. This shorter one belongs to the APL member.
                case ErrorValues.APP_ERR_APL_COMPLETE_PAYMENT:
                    return "Uygulama: Ödeme Bulundu";
                // The three APP_ERR_APL_CREDIT codes here, plus APP_ERR_APL_CREDIT_PAY_AMOUNT_ZERO
                // later, all cover amount checks on credit payments. All of them keep the Uygulama
                // prefix.
                case ErrorValues.APP_ERR_APL_CREDIT_CANNOT_BIGGER_THAN_REMAIN_AMOUNT:
                    return "Uygulama : Tutar Kalandan Fazla Olamaz";
                case ErrorValues.APP_ERR_APL_CREDIT_PAID_AMOUNT_MISSING:
                    return "Uygulama : Ödeme Tutarı Eksik";
                case ErrorValues.APP_ERR_APL_CREDIT_PAID_ONLY_ONE_TIME_ALLOWED:
                    return "Uygulama : Ödeme Sadece Bir Kez Kabul Edilir";
                // This text differs from the APP_ERR_GMP3_INVALID_DATE_TIME text only by a slash,
                // so the two date-time codes give distinct strings.
                case ErrorValues.APP_ERR_FISCAL_INVALID_DATE_TIME:
                    return "Geçersiz Tarih Zaman";
                case ErrorValues.APP_ERR_MAX_RECEIPT_COUNTER_REACHED:
                    return "En Yüksek Fiş Sayısına Ulaşıldı";
                // Shares its single-word text with APP_ERR_FISCAL_NO_PRETOTAL and the others
                // listed there, not with TRAN_RESULT_NO_PAPER.
                case ErrorValues.APP_ERR_APL_NO_PAPER:
                    return "Kullanılmıyor";
                // APP_ERR_MISSING_PARAMETER returns the same words without the Uygulama prefix, so
                // the prefix is the only thing that separates the two messages.
                case ErrorValues.APP_ERR_APL_PARAMETRE_NOT_FOUND:
                    return "Uygulama : Parametre Bulunamadı";
                // Two version codes follow, one for EKU software and one for fiscal software.
                // APP_ERR_APL_VERS_ERROR above and DLL_RETCODE_ECR_VERSION_TOO_OLD below are
                // separate version codes with their own texts.
                case ErrorValues.APP_ERR_EKU_SOFTWARE_VERSION:
                    return "EKU Yazılı Versiyonu Hatalı";
                case ErrorValues.APP_ERR_FISCAL_SOFTWARE_VERSION:
                    return "Mali Yazılım Verisyonu Hatası";
                // Both device-state members here have Turkish names. APP_ERR_DEVICE_CLOSED further
                // down is a different member with a shorter text.
                case ErrorValues.APP_ERR_CIHAZ_GECICI_OLARAK_KAPATILDI:
                    return "Cihaz Geçici Olarak Kapatıldı";
                case ErrorValues.APP_ERR_CIHAZ_ACIL_MODA_ALINMIS:
                    return "Cihaz Acil Moda Alınmış";
                case ErrorValues.APP_ERR_APL_DAILY_MEMORY_DELETED:
                    return "Uygulama : Günük Hafıza Silinmiş";
                case ErrorValues.APP_ERR_APL_CUMULATIVE_COUNTER_FULL:
                    return "Uygulama : Kümülatif Sayacı Dolu";
                case ErrorValues.APP_ERR_APL_OUT_OF_SERVICE:
                    return "Uygulama : Servis Dışı";
                // Its text is the APP_ERR_APL_OUT_OF_SERVICE text plus one extra word. Callers
                // that must tell the two apart should compare the enum values rather than search
                // the strings.
                case ErrorValues.APP_ERR_APL_OUT_OF_SERVICE_WARNING:
                    return "Uygulama : Servis Dışı Uyarı";
                case ErrorValues.APP_ERR_APL_FONT_FILE_LOAD:
                    return "Uygulama : Font Dosyası Yükleme Hatası";
                case ErrorValues.APP_ERR_APL_FONT_POLICY_NOT_FOUND:
                    return "Uygulama : Font Policy Bulunamadı";
                case ErrorValues.APP_ERR_APL_CREDIT_PAY_AMOUNT_ZERO:
                    return "Uygulama : Kartlı ödeme tutarı 0";
                case ErrorValues.APP_ERR_APL_DB_ERROR:
                    return "Uygulama : Veritabanı Hatası";
                // Compare with APP_ERR_FISCAL_SALE_ITEM_LIMIT_EXCEED: the two limit codes return
                // different strings.
                case ErrorValues.APP_ERR_TICKET_SALE_ITEM_LIMIT_EXCEED:
                    return "Urün Satış Limiti Aşıldı";
                case ErrorValues.APP_ERR_APL_PIN_ERROR:
                    return "Uygulama : Pin Hatası";
                case ErrorValues.APP_ERR_PAYMENT_APPL_MESSAGE:
                    return "Ödeme Uygulaması Mesaj Hatası";
                case ErrorValues.APP_ERR_APL_DB_DUBLICATE_RECORD:
                    return "Uygulama : Veritabanı Aynı Kayıt Hatası";
                case ErrorValues.APP_ERR_APL_TRANSACTION_CORRUPTED:
                    return "Uygulama : İşlem Bozulmuş";
                case ErrorValues.APP_ERR_APL_PAYMENT_MUST_COMPLETE:
                    return "Uygulama :Ödeme Tamamlanmalı";
                case ErrorValues.APP_ERR_INVOICE_LIMIT_EXCEED:
                    return "Fatura Limiti Aşıldı";
                case ErrorValues.APP_ERR_TRANSACTION_NOT_SAVED:
                    return "İşlem Kaydedilmedi";
                case ErrorValues.APP_ERR_INVOICE_NO_ENTRY:
                    return "Fatura : Giriş Yapılmamış";
                // Several device-state codes follow (inactive peripheral, closed device, test
                // required, cashier entry required, flight mode). Each has its own precondition
                // text.
                case ErrorValues.APP_ERR_INACTIVE_PERIPHERAL:
                    return "Aktif Olmayan Donanım";
                case ErrorValues.APP_ERR_DEVICE_CLOSED:
                    return "Cihaz Kapatıldı";
                case ErrorValues.APP_ERR_TEST_REQUIRED:
                    return "Test Gerekli";
                case ErrorValues.APP_ERR_CASHIER_ENTRY_REQUIRED:
                    return "Kasiyer Girişi Gerekli";
                case ErrorValues.APP_ERR_FLIGHT_MODE:
                    return "Uçuş Modu";
                // Like APP_ERR_PAYMENT_FOUND and APP_ERR_INVALID_CAR_IDENTIFICATION, this text
                // gives the operator an instruction rather than only naming the condition.
                case ErrorValues.APP_ERR_NO_PARAM:
                    return "OKC Parametreleri Bulunamadı. Lütfen Parametre Yükleyin";
                case ErrorValues.APP_ERR_NOT_FISCAL:
                    return "OKC Malileştirilmeli";
                case ErrorValues.APP_ERR_FISCAL_RECORD_NOT_AVAILABLE:
                    return "Mali Kayıt Uygun Değil";
                case ErrorValues.APP_ERR_CITIZEN_NUMBER_ENTRY:
                    return "Kimlik Numarası Hatası";
                case ErrorValues.APP_ERR_INVALID_USER_MODE:
                    return "Geçersiz Kullanıcı Modu";
                case ErrorValues.APP_ERR_PAYMENT_NOT_ALLOWED:
                    return "Ödeme Kabul Edilmedi";
                case ErrorValues.APP_ERR_NO_CASH:
                    return "ECR içindeki Cash Kullanılamaz.";
                // A code whose text reserves it for internal tests. It is still matched and
                // returned like any other member.
                case ErrorValues.APP_ERR_PARAMETER_DW_ERROR_FOR_TEST:
                    return "İnternal testler için ayrıldı";
                case ErrorValues.APP_ERR_MAX_TRY_COUNTER_EXCEED:
                    return "Maksimum Deneme Sayısı Aşıldı";
                // The general refusal. APP_ERR_NOT_APPROVED below has a different text for a
                // similar outcome.
                case ErrorValues.APP_ERR_NOT_ALLOWED:
                    return "Kabul Edilmedi";
                // APP_ERR_GMP3_RESOURCE_PROBLEM later returns this same text with a GMP3 prefix,
                // so the two codes stay distinct.
                case ErrorValues.APP_ERR_RESOURCE_PROBLEM:
                    return "Kaynak Problemi Oluştu";
                case ErrorValues.APP_ERR_ITEM_PRICE_NOT_EXISTS:
                    return "Ürün Tutarı Bulunamadı";
                case ErrorValues.APP_ERR_FIS_LIMITI_ASILAMAZ:
                    return "Fiş Limiti Aşılamaz";
                case ErrorValues.APP_ERR_NO_ITEM:
                    return "Ürün Yok";
                // The text tells the operator that all payments on the device must be cancelled
                // before going on. APP_ERR_APL_COMPLETE_PAYMENT returns a shorter form without the
                // instruction.
                case ErrorValues.APP_ERR_PAYMENT_FOUND:
                    return "Ödeme Bulundu. Cihaz üzerinde bulunan tüm ödemeler iptal edilmeli.";
                case ErrorValues.APP_ERR_MATRAHSIZ_FOUND:
                    return "Matrahsız Bulundu";
                case ErrorValues.APP_ERR_NOT_APPROVED:
                    return "Uygun Değil";
                case ErrorValues.APP_ERR_ONLY_COUPON:
                    return "Sadece Kupon";
                // Returns the same text as APP_ERR_GMP3_TUTAR_NOT_FOUND, so the message alone
                // cannot show which of the two codes was raised.
                case ErrorValues.APP_ERR_NO_AMOUNT:
                    return "Tutar Bulunamadı";
                case ErrorValues.APP_ERR_CURRENCY_NOT_SUPPORTED:
                    return "Kur desteklenmiyor";
                case ErrorValues.APP_ERR_TICKET_TOTAL_CANNOT_BE_ZERO:
                    return "Fiş Toplamı 0 olamaz";
                case ErrorValues.APP_ERR_INVOICE_NOT_ALLOWED:
                    return "Geçersiz Fatura İşlemi";
                // Header-not-printed and header-already-printed are opposite states, and their
                // texts differ by more than one word.
                case ErrorValues.APP_ERR_TICKET_HEADER_NOT_PRINTED:
                    return "Fiş Başlığı Yazdırılmadı";
                case ErrorValues.APP_ERR_TICKET_HEADER_ALREADY_PRINTED:
                    return "Fiş Başlığı Zaten Yazdırıldı";
                // APP_ERR_GMP3_PLU_NOT_FOUND returns nearly the same wording, differing by one
                // suffix. Exact string comparisons treat the two as different.
                case ErrorValues.APP_ERR_PLU_NOT_FOUND:
                    return "PLU Barkod Bulunamadı";
                case ErrorValues.APP_ERR_ALREADY_DONE:
                    return "Zaten Yapılmış İşlem";
                // The KDV index and KDV rate parameter codes are separate, so the message names
                // which of the two values was rejected.
                case ErrorValues.APP_ERR_INVALID_PARAMETER_TAXINDEX:
                    return "Geçersiz KDV Index Parametresi";
                case ErrorValues.APP_ERR_INVALID_PARAMETER_TAXRATE:
                    return "Geçersiz KDV Oranı Parametresi";
                // The same text as the Uygulama parameter code without its prefix.
                // APP_ERR_MISMATCH_PARAMETER next to it has a distinct text.
                case ErrorValues.APP_ERR_MISSING_PARAMETER:
                    return "Parametre Bulunamadı";
                case ErrorValues.APP_ERR_MISMATCH_PARAMETER:
                    return "Parametre Uyuşmadı";
                // These two payment-failure codes differ only in whether more error codes follow.
                // Their texts show this in parentheses, so callers still see which case occurred.
                case ErrorValues.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_NO_MORE_ERROR_CODE:
                    return "Ödeme Başarısız (Hata Kodu Bulunamadı)";
                case ErrorValues.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_MORE_ERROR_CODE:
                    return "Ödeme Başarısız (Hata Kodu Bulundu)";
                case ErrorValues.APP_ERR_INVALID_PAYMENT_TYPE:
                    return "Geçersiz Ödeme Tipi";
                case ErrorValues.APP_ERR_VAS_NOT_AVAILABLE:
                    return "VAS Uygulaması Uygun Değil";
                // This text asks for a check of the data length instead of restating the member
                // name. Matching is by value only, so the text is whatever this branch returns.
                case ErrorValues.APP_ERR_INVALID_CAR_IDENTIFICATION:
                    return "Lütfen Data Uzunluğunu Kontrol Edin";
                case ErrorValues.APP_ERR_ALLOCATION:
                    return "Kullanılmıyor";
                // Five members from here relate by name to tax-free or tax-refund handling. All of
                // their texts name TaxFree or TaxRefund.
                case ErrorValues.APP_ERR_MISSING_TAXFREE_PARAMETER:
                    return "TaxFree Parametresi Bulunamadı";
                case ErrorValues.APP_ERR_INVALID_TAXREFUND_VALUE:
                    return "Geçersiz TaxRefund Değeri";
                case ErrorValues.APP_ERR_TAXFREE_NOT_STARTED:
                    return "TaxFree Başlamadı";
                case ErrorValues.APP_ERR_TAXFREE_NOT_COMPLETED:
                    return "TaxFree Tamamlanmadı";
                case ErrorValues.APP_ERR_TAXLESS_NOT_SUPPORTED:
                    return "TaxFree Desteklenmiyor";
                // APP_ERR_GMP3_TICKET_TYPE returns this exact string, so the two ticket-type codes
                // cannot be told apart by text.
                case ErrorValues.APP_ERR_INVALID_TICKET_TYPE:
                    return "Geçersiz Fiş Tipi";
                // A precondition text: it reports that the operation is blocked while a GMP3
                // transaction is unfinished on the device.
                case ErrorValues.APP_ERR_NOT_ALLOWED_AS_GMP3_TRANSACTION_IS_PENDING:
                    return "Cihazda Tamamlanmamış GMP3 İşlemi Olduğundan Bu İşlem Yapılamaz";
                case ErrorValues.APP_ERR_DEVICE_REASSIGNED:
                    return "Cihaz Devredilmis";
                case ErrorValues.APP_ERR_DEPT_FOOD_RECEIPT_ITEM_NOT_ENABLE:
                    return "Item bulunamadi";
                case ErrorValues.APP_ERR_CHECK_IP_ADDRES_FORMAT:
                    return "IP Adres Format Hatası";
                case ErrorValues.APP_ERR_WRONG_SERVICE_CARD_PIN:
                    return "Yanlış Servis Kart Şifresi";
                // From here to APP_ERR_COMMUNICATION_CHANNEL_NOT_DEFINED the codes concern device
                // connectivity: COM interface, base, Ethernet, GPRS and SSL.
                case ErrorValues.APP_ERR_UNDEFINED_COM_INTERFACE:
                    return "Tanımlı Olmayan COM Arayüzü";
                case ErrorValues.APP_ERR_BASE_NOT_FOUND:
                    return "BASE Bulunamadı";
                // Four Ethernet codes follow. They are distinguished by module, cable, base
                // readiness and base presence.
                case ErrorValues.APP_ERR_ETHERNET_MODUL_CALISMIYOR:
                    return "Ethernet Modülü Çalışmıyor";
                case ErrorValues.APP_ERR_ETHERNET_NOT_PLUGGED:
                    return "Ethernet kablosu Takılı Değil";
                case ErrorValues.APP_ERR_ETHERNET_BASE_NOT_READY:
                    return "Ethernet Base Hazır Değil";
                case ErrorValues.APP_ERR_ETHERNET_OUT_OF_BASE:
                    return "Ethernet Base Takılı Değil";
                // The seven GPRS codes share a "GPRS hatası :" prefix, and no other code uses it,
                // so a caller can group them by that leading text.
                case ErrorValues.APP_ERR_GPRS_ERROR_NO_SIM:
                    return "GPRS hatası : Sim Kart Yok";
                case ErrorValues.APP_ERR_GPRS_APN:
                    return "GPRS hatası : APN Hatası";
                case ErrorValues.APP_ERR_GPRS_BAD_PIN:
                    return "GPRS hatası : Geçersiz Şifre";
                case ErrorValues.APP_ERR_GPRS_SIM_LOCK:
                    return "GPRS hatası : Sim Kartı Blokelendi";
                case ErrorValues.APP_ERR_GPRS_NO_SIGNAL:
                    return "GPRS hatası : Sinyal Yok";
                case ErrorValues.APP_ERR_GPRS_DISCONNCTED:
                    return "GPRS hatası : Bağlantı Hatası";
                case ErrorValues.APP_ERR_GPRS_UNDEFINED:
                    return "GPRS hatası : Tanımsız";
                case ErrorValues.APP_ERR_SSL_PROFILE:
                    return "SSL Profil Hatası ";
                // Its text differs from the APP_ERR_WRONG_SERVICE_CARD_PIN text, which concerns
                // the card's password rather than the card.
                case ErrorValues.APP_ERR_WRONG_SERVICE_CARD:
                    return "Hatalı Servis Kartı";
                case ErrorValues.APP_ERR_COMMUNICATION_CHANNEL_NOT_DEFINED:
                    return "Haberleşme Kanalı Tanımlı Değil";
                // Eight certificate-not-found codes follow, for GIB, TSM and OKTEM. Each text
                // names its certificate, so all eight texts are distinct.
                case ErrorValues.APP_ERR_GIB_ROOT_CERT_NOT_FOUND:
                    return "GIB Kök Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_GIB_SUB_ROOT_CERT_NOT_FOUND:
                    return "GIB Alt Kök Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_TSM_ROOT_CERT_NOT_FOUND:
                    return "TSM Kök Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_TSM_SUB_ROOT_CERT_NOT_FOUND:
                    return "TSM Alt Kök Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_OKTEM_CERT_NOT_FOUND:
                    return "OKTEM Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_GIB_SIGN_CERT_NOT_FOUND:
                    return "GIB İmza Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_GIB_SIFRE_CERT_NOT_FOUND:
                    return "GIB Şifre Sertifikası Bulunamadı";
                case ErrorValues.APP_ERR_TSM_SIGN_CERT_NOT_FOUND:
                    return "TSM İmza Sertifikası Bulunamadı";
                // APP_ERR_PACK_GIB and APP_ERR_GIB_CERT come after the not-found list but are
                // separate members with their own texts.
                case ErrorValues.APP_ERR_PACK_GIB:
                    return "GIB Paketinde Sorun Bulundu";
                case ErrorValues.APP_ERR_GIB_CERT:
                    return "GIB Sertifika Hatası";
                case ErrorValues.APP_ERR_DATABASE_SILINMIS:
                    return "Veritabanı Silinmiş";
                // Eight storage codes run from here: file copy, open, read, write, buffer
                // allocation, seek, EOF and volume mount. DLL_RETCODE_FILE_OPEN_ERR later returns
                // the same file-open text as APP_ERR_FILE_OPEN.
                case ErrorValues.APP_ERR_FILE_COPY:
                    return "Dosya Kopyalama Hatası";
                case ErrorValues.APP_ERR_FILE_OPEN:
                    return "Dosya Açma Hatası";
                case ErrorValues.APP_ERR_FILE_READ:
                    return "Dosya Okuma Hatası";
                case ErrorValues.APP_ERR_FILE_WRITE:
                    return "Dosya Yazma Hatası";
                case ErrorValues.APP_ERR_BUFFER_MALLOC:
                    return "Buffer Malloc Hatası";
                case ErrorValues.APP_ERR_FILE_SEEK:
                    return "Dosya Seek Hatası";
                case ErrorValues.APP_ERR_FILE_EOF:
                    return "Dosya EOF Hatası";
                case ErrorValues.APP_ERR_FILE_MOUNT:
                    return "Volume Mount Hatası";
                // The APP_ERR_GMP members from here to APP_ERR_GMP_UNEXPECTED_RESULT mostly start
                // their text with "GMP". APP_ERR_GMP_EFTPOS_BAGLANTISI_BULUNAMADI is an exception.
                // The APP_ERR_GMP3 codes after this run mostly have no prefix.
                case ErrorValues.APP_ERR_GMP_PROTOCOL:
                    return "GMP Protokol Hatası";
                case ErrorValues.APP_ERR_GMP_VERIFICATION:
                    return "GMP Doğrulama Hatası";
                case ErrorValues.APP_ERR_GMP_LRC:
                    return "GMP LRC Hatası";
                case ErrorValues.APP_ERR_COMPONENT_ABSENT:
                    return "Komponent Bulunamadı";
                case ErrorValues.APP_ERR_SQL:
                    return "SQL Hatası";
                case ErrorValues.APP_ERR_GMP_RESPONSE_CODE_ERROR:
                    return "GMP Hata Kodu Hatası";
                // Three write codes here cover the FRAM Z report, daily memory and fiscal
                // cumulative data. The GMP3 daily and monthly FRAM codes further down are separate
                // members.
                case ErrorValues.APP_ERR_FRAM_Z_REPORT_UPDATE:
                    return "FRAM Z Raporu Güncelleme Hatası";
                case ErrorValues.APP_ERR_DAILY_WRITE:
                    return "Günlük Hafıza Yazma Hatası";
                case ErrorValues.APP_ERR_FISCAL_CUMULATIVE_WRITE:
                    return "Mali Kümülatif Yazma Hatası";
                case ErrorValues.APP_ERR_GMP_PROTOCOL_CANNOT_RECEIVED_FULL_MESSAGE:
                    return "GMP Tüm Mesaj Alınamadı";
                case ErrorValues.APP_ERR_GMP_PROTOCOL_TPDU_NOT_RECEIVED:
                    return "GMP TPDU Alınamadı";
                case ErrorValues.APP_ERR_GMP_EFTPOS_BAGLANTISI_BULUNAMADI:
                    return "EFTPOS Bağlantısı Bulunamadı";
                // The GIB and TSM signature-key verification codes are separate members. The TSM
                // one appears a few cases below with its own text.
                case ErrorValues.APP_ERR_GMP_GIB_KEY_IMZA_VERIFICATION:
                    return "GMP GIB Key İmza Doğrulama Hatası";
                case ErrorValues.APP_ERR_GMP_GIB_SHA2_IDENTIFIER:
                    return "GMP GIB SHA2 Identifier";
                case ErrorValues.APP_ERR_GMP_MISSING_GROUP:
                    return "GMP Eksik Grup Hatası";
                case ErrorValues.APP_ERR_GMP_BUFFER_ERROR:
                    return "GMP Buffer Hatası";
                case ErrorValues.APP_ERR_GMP_PADDING_ERROR:
                    return "GMP Padding Hatası";
                case ErrorValues.APP_ERR_GMP_TREK_TRAK_MISMATCH:
                    return "GMP TRAK/TREK Uyuşmazlığı";
                case ErrorValues.APP_ERR_GMP_TSM_KEY_IMZA_VERIFICATION:
                    return "GMP TSM Key İmza Doğrulama Hatası";
                case ErrorValues.APP_ERR_GMP_NEGATIVE_TRANSACTION:
                    return "GMP Negatif İşlem";
                case ErrorValues.APP_ERR_GMP_UNEXPECTED_RESULT:
                    return "GMP Beklenmeyen Sonuç";
                // The APP_ERR_GMP3 run begins. Most of its texts omit any GMP3 prefix, so many are
                // identical to APP_ERR or DLL_RETCODE texts. Only a few start with "GMP3", such as
                // data group, verify group, receipt and payment void, LRC, unsupported, resource,
                // discount, unit and settings.
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_OKC_MODEL:
                    return "Tanımsız OKC Modeli";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_OKC_VENDOR:
                    return "Tanımsız OKC Vendor";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_OKC_SICILNO:
                    return "Tanımsız OKC Sicil No";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_CIHAZ_MODEL:
                    return "Tanımsız Cihaz Modeli";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_CIHAZ_VENDOR:
                    return "Tanımsız Cihaz Vendor";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_CIHAZ_SERINO:
                    return "Tanımsız Cihaz Seri No";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_MSG_TYPE:
                    return "Tanımsız Mesaj Tipi";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_MISSING_PARAMETER:
                    return "Tanımsız Eksik Parametre";
                case ErrorValues.APP_ERR_GMP3_INVALID_SEQUENCE_NUMBER:
                    return "Geçersiz Sıra Numarası";
                case ErrorValues.APP_ERR_GMP3_INVALID_DATE_TIME:
                    return "Geçersiz Tarih/Zaman";
                case ErrorValues.APP_ERR_GMP3_MISSING_TDES_KEY:
                    return "TDES Key Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_INVALID_KCV:
                    return "Geçersiz KCV";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_STATUS:
                    return "Tanımsız Status";
                // Returns exactly the same string as DLL_RETCODE_TIMEOUT, and TRAN_RESULT_TIMEOUT
                // adds a period. Keep the enum value if the source of a timeout matters.
                case ErrorValues.APP_ERR_GMP3_TIMEOUT:
                    return "Zaman Aşımı";
                case ErrorValues.APP_ERR_GMP3_CERTIFICATE:
                    return "Sertifika Hatası";
                case ErrorValues.APP_ERR_GMP3_VERIFY:
                    return "Doğrulama Hatası";
                case ErrorValues.APP_ERR_GMP3_INVALID_HANDLE:
                    return "Geçersiz Handle Değeri";
                // From here to APP_ERR_GMP3_ACK, each text matches a DLL_RETCODE text word for
                // word: CRC, length, STX, ETX, NACK and ACK. These messages therefore do not show
                // which code range produced them.
                case ErrorValues.APP_ERR_GMP3_CRC:
                    return "CRC Hatası";
                case ErrorValues.APP_ERR_GMP3_LEN:
                    return "Uzunluk Hatası";
                case ErrorValues.APP_ERR_GMP3_STX:
                    return "STX Hatası";
                case ErrorValues.APP_ERR_GMP3_ETX:
                    return "ETX Hatası";
                case ErrorValues.APP_ERR_GMP3_NACK:
                    return "NACK Hatası";
                case ErrorValues.APP_ERR_GMP3_ACK:
                    return "ACK Hatası";
                case ErrorValues.APP_ERR_GMP3_RECEIVE:
                    return "Mesaj Alma Hatası";
                case ErrorValues.APP_ERR_GMP3_SEND:
                    return "Mesaj Gönderim Hatası";
                case ErrorValues.APP_ERR_GMP3_PARSE:
                    return "Parse Hatası";
                case ErrorValues.APP_ERR_GMP3_USER_BREAK:
                    return "Kullanıcı Kesintisi";
                case ErrorValues.APP_ERR_GMP3_PROTOCOL:
                    return "Protokol Hatası";
                // DLL_RETCODE_PAIRING_REQUIRED returns a shorter wording of the same requirement,
                // and the two strings are not equal.
                case ErrorValues.APP_ERR_GMP3_PAIRING_REQUIRED:
                    return "Eşleşme Yapılması Gerekli";
                case ErrorValues.APP_ERR_GMP3_UNKNOWN_DEVICE:
                    return "Bilinmeyen Cihaz";
                case ErrorValues.APP_ERR_GMP3_VERSION_MISMATCH:
                    return "Versiyon Uyuşmazlığı";
                // DLL_RETCODE_PRIME_NUMBER_ERR later uses the same two English words with a
                // different ending.
                case ErrorValues.APP_ERR_GMP3_NO_PRIME_NUMBER:
                    return "Prime Number Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_PERMISSION:
                    return "Yetki Hatası";
                case ErrorValues.APP_ERR_GMP3_INCORRECT_DEVICE:
                    return "Yanlış Cihaz";
                // Three memory codes cover read, write and erase, each with its own text.
                // DLL_RETCODE_MEMORY_ERROR is a single general one.
                case ErrorValues.APP_ERR_GMP3_MEMORY_READ_ERROR:
                    return "Bellek Okuma Hatası";
                case ErrorValues.APP_ERR_GMP3_MEMORY_WRITE_ERROR:
                    return "Belleğe Yazma Hatası";
                case ErrorValues.APP_ERR_GMP3_MEMORY_ERASE_ERROR:
                    return "Bellek Silme Hatası";
                case ErrorValues.APP_ERR_GMP3_APP_CHECKSUM_MISMATCH:
                    return "Hash Değerleri Uyuşmadı";
                case ErrorValues.APP_ERR_GMP3_APP_DATE_EXPIRED:
                    return "Uygulama Tarihi Geçmiş";
                case ErrorValues.APP_ERR_GMP3_TCP_RECEIVE_ERROR:
                    return "TCP Mesaj Alma Hatası";
                case ErrorValues.APP_ERR_GMP3_NO_HANDLE:
                    return "Handle Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_PING:
                    return "Ping Hatası";
                case ErrorValues.APP_ERR_GMP3_TCP_NO_DATA:
                    return "TCP Mesaj Alınamadı";
                // Same text as DLL_RETCODE_ERROR_EOT.
                case ErrorValues.APP_ERR_GMP3_EOT:
                    return "EOT Hatası";
                case ErrorValues.APP_ERR_GMP3_TAG_NOT_AVAILABLE:
                    return "Uygun Olmayan Tag";
                // Same text as DLL_RETCODE_ENCRYPTION_ERR.
                case ErrorValues.APP_ERR_GMP3_ENCRYPT_DECRYPT:
                    return "Şifreleme Hatası";
                case ErrorValues.APP_ERR_GMP3_MESSAGE_TYPE:
                    return "Mesaj Tipi Hatalı";
                case ErrorValues.APP_ERR_GMP3_DECOMPRESS:
                    return "Sıkıştırma Hatası";
                // The merchant and branch unique-ID codes are distinct. APP_ERR_INVALID_UNIQUE_ID
                // later returns a general unique-number text.
                case ErrorValues.APP_ERR_GMP3_INVALID_MERCHANT_UNIQUE_ID:
                    return "Geçersiz Merchant Eşsiz Numarası";
                case ErrorValues.APP_ERR_GMP3_INVALID_BRANCH_UNIQUE_ID:
                    return "Geçersiz Şube Eşsiz Numarası";
                // One of the few GMP3 codes whose text starts with "GMP3". The verify-group and
                // void codes just after it do too.
                case ErrorValues.APP_ERR_GMP3_DATA_GROUP_NOT_FOUND:
                    return "GMP3 Veri Grubu Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_VERIFY_GROUP_NOT_FOUND:
                    return "GMP3 Onay Grubu bulunamadı";
                case ErrorValues.APP_ERR_GMP3_VERIFY_GROUP_MISMATCH:
                    return "GMP3 Onay Grubu uyumsuz";
                // Receipt void and payment void failures have separate texts.
                // APP_ERR_GMP3_NO_TICKET_TO_VOID instead reports that no ticket was started.
                case ErrorValues.APP_ERR_GMP3_RECEIPT_CAN_NOT_VOID:
                    return "GMP3 Fişi iptal edilemez";
                case ErrorValues.APP_ERR_GMP3_BITMAP_NOT_EXIST:
                    return "Bitmap yok";
                // Its GMP3 prefix separates it from APP_ERR_GMP_LRC and DLL_RETCODE_ERROR_LRC, so
                // all three LRC codes give different strings.
                case ErrorValues.APP_ERR_GMP3_LRC:
                    return "GMP3 LRC hatası";
                case ErrorValues.APP_ERR_GMP3_PAYMENT_CAN_NOT_VOID:
                    return "GMP3 Ödeme iptal edilemez";
                case ErrorValues.APP_ERR_GMP3_NO_TICKET_TO_VOID:
                    return "Fiş başlatılmamış";
                case ErrorValues.APP_ERR_GMP3_PAYMENT_KDV_NOT_AVAILABLE:
                    return "Odeme KDV Oranı Geçersiz";
                // Returns the same text as APP_ERR_GMP3_FIS_ITEM_NOT_ALLOWED.
                case ErrorValues.APP_ERR_GMP3_ITEM_NOT_AVAILABLE:
                    return "Geçersiz Ürün";
                case ErrorValues.APP_ERR_GMP3_OKC_KISIM_UNKNOWN:
                    return "Bilinmeye Kısım";
                case ErrorValues.APP_ERR_GMP3_DOVIZ_UNKNOWN:
                    return "Bilinmeyen Döviz";
                case ErrorValues.APP_ERR_GMP3_KASIYER_UNKNOWN:
                    return "Bilinmeyen Kasiyer";
                case ErrorValues.APP_ERR_GMP3_FUNC_OKC_PARAMETRE:
                    return "Parametre Yükleme Başarısız";
                case ErrorValues.APP_ERR_GMP3_FATURA_ODEME_PARAMETRE:
                    return "Fatura Ödeme Parametre Hatası";
                // The Z and X report errors map to separate texts. APP_ERR_GMP3_Z_REQUIRED further
                // down is a different member that asks for a Z report rather than reporting that
                // one failed.
                case ErrorValues.APP_ERR_GMP3_Z_RAPOR:
                    return "Z Raporu Hatası";
                case ErrorValues.APP_ERR_GMP3_X_RAPOR:
                    return "X Raporu Hatası";
                case ErrorValues.APP_ERR_GMP3_BATTERY_LEVEL:
                    return "Pil Seviyesi";
                case ErrorValues.APP_ERR_GMP3_EKU_RAPOR_TYPE:
                    return "EKU Rapor Tipi Hatalı";
                case ErrorValues.APP_ERR_GMP3_EKU_STATE:
                    return "EKU Durum Hatası";
                case ErrorValues.APP_ERR_GMP3_ECR_NOT_FISCAL:
                    return "Mali Olmayan OKC";
                case ErrorValues.APP_ERR_GMP3_NO_FUNCTION:
                    return "Fonksiyon Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_MALI_KUMULATIF_RAPOR:
                    return "Mali Kümülatif Rapor Hatası";
                case ErrorValues.APP_ERR_GMP3_SINEMA_BILET_DESTEGI:
                    return "Sinema Bilet Desteklenmiyor";
                case ErrorValues.APP_ERR_GMP3_PARAMETRE_HATASI:
                    return "Parametre Hatası";
                case ErrorValues.APP_ERR_GMP3_Z_REQUIRED:
                    return "Z Alınmalı";
                case ErrorValues.APP_ERR_GMP3_UNSUPPORTED:
                    return "GMP3 Desteklenmiyor";
                case ErrorValues.APP_ERR_GMP3_SINEMA_URUN_SAYISI:
                    return "Sinema Ürün Sayısı Hatalı";
                case ErrorValues.APP_ERR_GMP3_PAYMENT_CANCELLED:
                    return "Ödeme İptal Hatası";
                case ErrorValues.APP_ERR_GMP3_ITEM_URUN_SAYISI:
                    return "Ürün Sayısı Hatalı";
                case ErrorValues.APP_ERR_GMP3_RESOURCE_PROBLEM:
                    return "GMP3 Kaynak Problemi Oluştu";
                case ErrorValues.APP_ERR_GMP3_PLU_NOT_FOUND:
                    return "PLU Barkodu Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_NOT_PROPER_DISCOUNT:
                    return "GMP3 Uygun olmayan İndirim";
                case ErrorValues.APP_ERR_GMP3_BIRIM_NOT_FOUND:
                    return "GMP3 Birim Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_MIKTAR_NOT_FOUND:
                    return "Miktar Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_URUN_ADI_NOT_FOUND:
                    return "Ürün Adı Bulunamadı";
                // Same text as APP_ERR_NO_AMOUNT.
                case ErrorValues.APP_ERR_GMP3_TUTAR_NOT_FOUND:
                    return "Tutar Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_UNKNOWN_ISLEM_TIPI:
                    return "Bilinmeyen İşlem Tipi";
                case ErrorValues.APP_ERR_GMP3_VERGI_NOT_AVAILABLE:
                    return "Geçersiz Vergi Oranı";
                case ErrorValues.APP_ERR_GMP3_ISLEM_NOT_ALLOWED:
                    return "Geçersiz İşlem";
                case ErrorValues.APP_ERR_GMP3_CURRENCY_NOT_AVAILABLE:
                    return "Geçersiz Kur Bilgisi";
                case ErrorValues.APP_ERR_GMP3_FIS_ITEM_NOT_ALLOWED:
                    return "Geçersiz Ürün";
                case ErrorValues.APP_ERR_GMP3_FATURA_PARAMETER_MISSING:
                    return "Eksik Fatura Parametresi";
                case ErrorValues.APP_ERR_GMP3_FATURA_TARIHI_MISSING:
                    return "Eksik Fatura Tarihi";
                // These two members are opposites by name, and their texts differ only in the last
                // word.
                case ErrorValues.APP_ERR_GMP3_TUTAR_NOT_REQUIRED:
                    return "Tutar Gerekmez";
                case ErrorValues.APP_ERR_GMP3_TUTAR_REQUIRED:
                    return "Tutar Gerekli";
                case ErrorValues.APP_ERR_GMP3_INCORRECT_PASSWORD:
                    return "Yanlış Şifre";
                case ErrorValues.APP_ERR_GMP3_INACTIVE_CASHIER_INDEX:
                    return "İnaktif Kasiyer İndex";
                case ErrorValues.APP_ERR_GMP3_APPLICATION_NOT_FOUND:
                    return "Uygulama Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_UNDEFINED_TAG:
                    return "Tanımsız Tag";
                case ErrorValues.APP_ERR_GMP3_SAVE_ECR_HEADER:
                    return "OKC Başlık Kaydetme Hatası";
                case ErrorValues.APP_ERR_GMP3_INVALID_RECIPT_LIMIT:
                    return "Geçersiz Fiş Limiti";
                case ErrorValues.APP_ERR_GMP3_ADVANCE:
                    return "Avans Hatası";
                case ErrorValues.APP_ERR_GMP3_PAYMENT:
                    return "Ödeme Hatası";
                case ErrorValues.APP_ERR_GMP3_TRANSACTION_IS_ACTIVE:
                    return "İşlem Aktif";
                case ErrorValues.APP_ERR_GMP3_FATURA_TYPE_NOT_AVAILABLE:
                    return "Fatura Tipi Geçersiz";
                case ErrorValues.APP_ERR_GMP3_FATURA_INVALID_TCK:
                    return "Fatura TCK Geçersiz";
                // An APP_ERR member placed inside the GMP3 run. Its position in the switch has no
                // effect, because matching is by value.
                case ErrorValues.APP_ERR_INVALID_UNIQUE_ID:
                    return "Geçersiz Eşsiz Numara";
                case ErrorValues.APP_ERR_GMP3_TICKET_TYPE:
                    return "Geçersiz Fiş Tipi";
                case ErrorValues.APP_ERR_GMP3_SETTINGS:
                    return "GMP3 Ayar Hatası";
                case ErrorValues.APP_ERR_GMP3_BITMAP:
                    return "Bitmap Hatası";
                case ErrorValues.APP_ERR_GMP3_FILE:
                    return "Dosya Hatası";
                // Three password codes follow: admin blocked, cashier blocked and cashier
                // incorrect. APP_ERR_GMP3_INVALID_CASHIER_PASSWORD further down has yet another
                // text.
                case ErrorValues.APP_ERR_GMP3_ADMIN_PASSWORD_BLOCKED:
                    return "Yönetici Şifre Blokelendi";
                case ErrorValues.APP_ERR_GMP3_CASHIER_PASSWORD_BLOCKED:
                    return "Kasiyer Şifresi Blokelendi";
                case ErrorValues.APP_ERR_GMP3_CASHIER_PASSWORD_INCORRECT:
                    return "Kasiyer Şifresi Yalnış";
                case ErrorValues.APP_ERR_GMP3_VAS_SUPPORT:
                    return "VAS Uygulama Destekleme Hatası";
                case ErrorValues.APP_ERR_GMP3_OTOPARK_PARAMETER:
                    return "Otopark Parametre Hatası";
                case ErrorValues.APP_ERR_GMP3_CUSTOMER_INFO:
                    return "Müşteri Bilgisi Hatası";
                case ErrorValues.APP_ERR_GMP3_FISEKU_PING_ERROR:
                    return "FISEKU Ping Hatası";
                case ErrorValues.APP_ERR_GMP3_TICKET_SALE_NOT_ALLOWED:
                    return "Bilet Satış Yapılamaz";
                case ErrorValues.APP_ERR_GMP3_INVALID_CASHIER_PASSWORD:
                    return "Geçersiz Kasiyer Şifresi";
                case ErrorValues.APP_ERR_GMP3_INVALID_CASHIER_NAME:
                    return "Geçersiz Kaziyer Adı";
                case ErrorValues.APP_ERR_GMP3_ITEM_NOT_ALLOWED_TO_INC_DEC:
                    return "İndirim, Arttırım Yapılamaz";
                // Ten report-storage codes run from here, split by monthly or daily report and by
                // read, write, send or FRAM access. Each has its own text.
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT:
                    return "Aylık Rapor Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT_WRITE_ERROR:
                    return "Aylık Rapor Yazma Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT_READ_ERROR:
                    return "Aylık Rapor Okuma Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT_SEND_ERROR:
                    return "Aylık Rapor Gönderme Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT_FRAM_READ_ERROR:
                    return "Aylık Rapor FRAM Okuma Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT_FRAM_WRITE_ERROR:
                    return "Aylık Rapor FRAM Yazma Hatası";
                case ErrorValues.APP_ERR_GMP3_DAILY_REPORT_FRAM_READ_ERROR:
                    return "Günlük Rapor FRAM Okuma Hatası";
                case ErrorValues.APP_ERR_GMP3_DAILY_REPORT_FRAM_WRITE_ERROR:
                    return "Günlük Rapor FRAM Yazma Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_REPORT_FISCAL_CUMULATIVE:
                    return "Aylık Rapor Fiscal Kumulatif Hatası";
                case ErrorValues.APP_ERR_GMP3_MONTHLY_NO_RECORD:
                    return "Aylık Rapor Kaydı Bulunamadı";
                case ErrorValues.APP_ERR_GMP3_TERMINAL_NOT_FISCAL:
                    return "Terminal Mali Değil";
                case ErrorValues.APP_ERR_GMP3_NO_EMPTY_KEY_SLOT:
                    return "Çok Sayıda Haberleşme Kanalı Tanımlı";
                // The ING_PRN_RET printer codes start here. Unlike the rest of the table, their
                // texts are in English up to ING_PRN_RET_ECR_NOT_SUPPORT_EXTERNAL_PRINTER, so a
                // caller that shows them to users gets mixed languages.
                case ErrorValues.ING_PRN_RET_NO_PAPER:
                    return "Out of paper";
                case ErrorValues.ING_PRN_RET_PORT_NOT_OPENED:
                    return "Port for printer is not opened.";
                case ErrorValues.ING_PRN_RET_PORT_NOT_CONNECT:
                    return "Connection can not established between ECR and external printer port to print.";
                case ErrorValues.ING_PRN_RET_PORT_DATA_NOT_SENT:
                    return "Data is not sent to the external printer port.";
                case ErrorValues.ING_PRN_RET_PORT_DATA_NOT_RECEIVED:
                    return "Data is not received from the external printer port.";
                case ErrorValues.ING_PRN_RET_DRIVER_NOT_INIT:
                    return "Driver is not initiated.";
                case ErrorValues.ING_PRN_RET_INVALID_LENGTH:
                    return "Length of printer is not suitable for printout.";
                case ErrorValues.ING_PRN_RET_INVALID_SIZE:
                    return "Invalid command size.";
                // Two zero-length members exist, LENGTH_IS_ZERO and LEN_IS_ZERO, and their texts
                // differ, so both stay separate cases.
                case ErrorValues.ING_PRN_RET_LENGTH_IS_ZERO:
                    return "Width of line is zero.";
                case ErrorValues.ING_PRN_RET_LEN_IS_ZERO:
                    return "Length zero error";
                case ErrorValues.ING_PRN_RET_POINTER_IS_NULL:
                    return "Null pointer error.";
                case ErrorValues.ING_PRN_RET_INVALID_LIMITS:
                    return "Limit error for hardware driver definitions";
                case ErrorValues.ING_PRN_RET_IDLE_COMMINICATION_ERROR:
                    return "External printer communication error.";
                case ErrorValues.ING_PRN_RET_INTERNAL_PRINTER_ACQUIRE_ERROR:
                    return "External printer is not acquired on IDLE";
                case ErrorValues.ING_PRN_RET_UNKNOWN:
                    return "Unknown error occured.";
                case ErrorValues.ING_PRN_RET_FUNCTION_NOT_FOUND:
                    return "Callback function is not found";
                case ErrorValues.ING_PRN_RET_HANDLE_ERROR:
                    return "External error handle error";
                // The next two codes differ in outcome. By their texts, a font missing from the
                // font file prints nothing, while a missing character still prints the message
                // without that character.
                case ErrorValues.ING_PRN_RET_FONT_IS_NOT_IN_FONT_FILE:
                    return "The font is not in the font file: nothing is printed.";
                case ErrorValues.ING_PRN_RET_CHAR_IS_NOT_IN_FONT:
                    return "A character of the message is not in the font. Message is printed without missing characters.";
                case ErrorValues.ING_PRN_RET_MARGINS_ARE_TOO_BIG:
                    return "Margins are too big: nothing is printed.";
                // Three barcode codes follow, covering length, characters and parameters.
                // ING_PRN_RET_TYPE_NOT_SUPPORTED covers both barcode and QR types.
                case ErrorValues.ING_PRN_RET_BARCODE_MESSAGE_TOO_LONG:
                    return "Barcode data is too long.";
                case ErrorValues.ING_PRN_RET_BARCODE_INVALID_CHAR:
                    return "Barcode contains invalid characters";
                case ErrorValues.ING_PRN_RET_BARCODE_INVALID_PARAMETER:
                    return "Invalid barcode parameter";
                case ErrorValues.ING_PRN_RET_TYPE_NOT_SUPPORTED:
                    return "Type of barcode/ QR is not supported";
                case ErrorValues.ING_PRN_RET_IDLE_NOT_SUPPORT_COMMAND:
                    return "Print command is not supported by IDLE.";
                case ErrorValues.ING_PRN_RET_MEMORY_ERROR:
                    return "Memory Error occurred";
                case ErrorValues.ING_PRN_RET_BITMAP_FORMAT_ERROR:
                    return "Bitmap Format Error occurred";
                case ErrorValues.ING_PRN_RET_NO_CURRENT_OUTPUT:
                    return "Current output is not found.";
                case ErrorValues.ING_PRN_RET_PRINTER_CLOSED:
                    return "Print process has been closed.";
                case ErrorValues.ING_PRN_RET_NO_IMG_DATA:
                    return "Image data was not found.";
                case ErrorValues.ING_PRN_RET_EKU_SEND_ERROR:
                    return "Message is not sent to ECR by IDLE";
                case ErrorValues.ING_PRN_RET_EKU_FUNCTION_NOT_SUPPORTED:
                    return "ECR function is not supported";
                // The two QR codes separate a failure to generate a code from a failure to convert
                // it.
                case ErrorValues.ING_PRN_RET_QR_NOT_GENERATED:
                    return "QR Code is not generated.";
                case ErrorValues.ING_PRN_RET_QR_CONVERT_ERROR:
                    return "QR Code is not converted.";
                case ErrorValues.ING_PRN_RET_FILE_WRITE_ERROR:
                    return "Write error on filesystem";
                case ErrorValues.ING_PRN_RET_EXTERNAL_PRINTER_NOT_RESPOND:
                    return "External printer is not responding";
                case ErrorValues.ING_PRN_RET_EXTERNAL_PRINTER_TO:
                    return "External printer timeout";
                case ErrorValues.ING_PRN_RET_PORTABLE_TERMINAL_NOT_ON_BASE:
                    return "Print error - put the device on cradle";
                case ErrorValues.ING_PRN_RET_NO_TSM_AUTHORITY:
                    return "External printer is not authorized on TSM";
                case ErrorValues.ING_PRN_RET_ECR_NOT_SUPPORT_EXTERNAL_PRINTER:
                    return "External printer is not supported by ECR application";
                // From this case on the printer texts are in Turkish, while the ones before it are
                // in English.
                case ErrorValues.ING_PRN_RET_ECR_NOT_FOUND_PRINTER:
                    return "Yazıcı bulunamadı.";
                case ErrorValues.ING_PRN_RET_EXTERNAL_NOT_SUPPORTED_FOR_TERMINAL:
                    return "Bu cihaz modelinde harici cihaz desteklenmiyor.";
                case ErrorValues.ING_PRN_RET_PRINT_HANDLE_CANT_OPEN_FOR_CLESS:
                    return "Cless driver açık olduğu için handle açılamadı.";
                case ErrorValues.ING_PRN_RET_IMAGE_WIDTH_INVALID:
                    return "Yazdırılmak istenilen resmin genişliği yazdırılamayacak kadar büyük.";
                case ErrorValues.ING_PRN_RET_VOLITE_WRITE_ERROR:
                    return "Yazıcının Volitile memory sine yazılamadı.";
                case ErrorValues.ING_PRN_RET_EXTERNAL_PRINTER_CHANGED:
                    return "Harici yazıcı değişmiş.";
                case ErrorValues.ING_PRN_RET_ALREADY_USED_EXTERNAL_PRINTER:
                    return "Zaten bu yazıcı kullanılmakta.";
                case ErrorValues.ING_PRN_RET_INVALID_VOLUME_NAME:
                    return "Yadırılmak istenen dosyanın volum ismi geçersiz.";
                case ErrorValues.ING_PRN_RET_FILE_CAN_NOT_OPEN:
                    return "Yadırılmak istenen dosya açılamadı.";
                case ErrorValues.ING_PRN_RET_FILE_CAN_NOT_READ:
                    return "Yadırılmak istenen dosya okunamadı.";
                case ErrorValues.ING_PRN_RET_COMMAND_NOT_SUPPORTED:
                    return "Belirtilen yazıcı için komut desteklenmiyor.";
                case ErrorValues.ING_PRN_RET_COMMAND_NOT_FOR_FRONT_STATION:
                    return "Sadece FrontStation için komut kabul ediliyor.";
                // DLL_RETCODE texts are in Turkish with no prefix. Many match GMP3 texts exactly,
                // such as timeout, STX, ETX, CRC, ACK and NACK. The port-not-open and
                // port-open-error codes are separate members with different texts.
                case ErrorValues.DLL_RETCODE_PORT_NOT_OPEN:
                    return "Port Açılamadı";
                case ErrorValues.DLL_RETCODE_ECR_DATA_ERR:
                    return "OKC Data Hatası";
                case ErrorValues.DLL_RETCODE_POS_DATA_ERR:
                    return "POS Data Hatası";
                case ErrorValues.DLL_RETCODE_TIMEOUT:
                    return "Zaman Aşımı";
                case ErrorValues.DLL_RETCODE_DATA_SEND_ERR:
                    return "Data Gönderim Hatası";
                case ErrorValues.DLL_RETCODE_LENGHT_ERR:
                    return "Uzunluk Hatası";
                case ErrorValues.DLL_RETCODE_SESSIONID_ERR:
                    return "Oturum ID Hatası";
                case ErrorValues.DLL_RETCODE_DATA_RECV_ERR:
                    return "Data Alım Hatası";
                case ErrorValues.DLL_RETCODE_RETRY_ERR:
                    return "Tekrar Deneme Hatası";
                case ErrorValues.DLL_RETCODE_RECV_EOT:
                    return "EOT Alınamadı";
                // Two length-bound codes exist: this one for too long, and
                // DLL_RETCODE_LEN_TOO_SHORT for too short. DLL_RETCODE_LENGHT_ERR above is a
                // general length code whose text equals that of APP_ERR_GMP3_LEN.
                case ErrorValues.DLL_RETCODE_LEN_TOO_LONG:
                    return "Uzunluk Çok Büyük";
                case ErrorValues.DLL_RETCODE_FAIL:
                    return "Başarısız İşlem";
                case ErrorValues.DLL_RETCODE_ERROR_STX:
                    return "STX Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_ETX:
                    return "ETX Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_CRC:
                    return "CRC Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_MSGTYPE:
                    return "Mesaj Tipi Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_ERR:
                    return "ERR Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_SID:
                    return "SID Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_EOT:
                    return "EOT Hatası";
                case ErrorValues.DLL_RETCODE_STATUS_CODE_ERR:
                    return "Status Kodu Hatası";
                case ErrorValues.DLL_RETCODE_LEN_TOO_SHORT:
                    return "Uzunluk Çok Küçük";
                case ErrorValues.DLL_RETCODE_DEMO_VERSION:
                    return "Demo Versiyon Hatası";
                case ErrorValues.DLL_RETCODE_FILE_OPEN_ERR:
                    return "Dosya Açma Hatası";
                case ErrorValues.DLL_RETCODE_KEY_ERROR:
                    return "Key hatası";
                case ErrorValues.DLL_RETCODE_TERMSN_ERROR:
                    return "Terminal Seri No Hatası";
                case ErrorValues.DLL_RETCODE_ERROR_LRC:
                    return "LRC Hatası";
                case ErrorValues.DLL_RETCODE_REC_EOT_OK:
                    return "EOT Alındı";
                case ErrorValues.DLL_RETCODE_ACK_NOT_RECEIVED:
                    return "ACK Alınamadı";
                // A busy terminal is reported with its own text, separate from the timeout and
                // retry codes, so the message tells these cases apart.
                case ErrorValues.DLL_RETCODE_RECV_BUSY:
                    return "Terminal Meşgul";
                case ErrorValues.DLL_RETCODE_RECV_ACK:
                    return "ACK Hatası";
                case ErrorValues.DLL_RETCODE_RECV_NAK:
                    return "NACK Hatası";
                case ErrorValues.DLL_RETCODE_INTERCHAR_TIMEOUT:
                    return "Intercharacter Timeout";
                case ErrorValues.DLL_RETCODE_PAIRING_REQUIRED:
                    return "Eşleşme Yapılmalı";
                case ErrorValues.DLL_RETCODE_WORG_PING_RETURN:
                    return "Yalnış Ping Cevabı";
                case ErrorValues.DLL_RETCODE_MEMORY_ERROR:
                    return "Bellek Hatası";
                case ErrorValues.DLL_RETCODE_ECR_VALUE_ERROR:
                    return "OKC Değer Hatası";
                case ErrorValues.DLL_RETCODE_PORT_OPEN_ERROR:
                    return "Port Açma Hatası";
                case ErrorValues.DLL_RETCODE_JSON_ERROR:
                    return "Json Hatası";
                case ErrorValues.DLL_RETCODE_ECR_VERSION_TOO_OLD:
                    return "OKC Verisyonu Çok Eski";
                case ErrorValues.DLL_RETCODE_PROCESSING_NUMBER_MISMATCH:
                    return "İşlem Sıra Numarası Uyuşmazlığı";
                // Several cryptographic and packaging codes follow: decryption, hash, structure
                // size, compression, decompression, prime number, encryption, padding and
                // mismatch. The encryption and compression texts repeat texts from the GMP3 run.
                case ErrorValues.DLL_RETCODE_DECRYPTION_ERR:
                    return "Şifre Çözme Hatası";
                case ErrorValues.DLL_RETCODE_HASH_CALCULATE_ERROR:
                    return "Hash Hesap Hatası";
                case ErrorValues.DLL_RETCODE_INVALID_STRUCT_SIZE:
                    return "Geçersiz Yapı Uzunluğu";
                case ErrorValues.DLL_RETCODE_COMPRESSION_ERR:
                    return "Sıkıştırma Hatası";
                case ErrorValues.DLL_RETCODE_DECOMPRESSION_ERR:
                    return "Paket Açma Hatası";
                case ErrorValues.DLL_RETCODE_PRIME_NUMBER_ERR:
                    return "Prime Number Hatası";
                case ErrorValues.DLL_RETCODE_ENCRYPTION_ERR:
                    return "Şifreleme Hatası";
                case ErrorValues.DLL_RETCODE_PADDING_ERROR:
                    return "Padding Hatası";
                case ErrorValues.DLL_RETCODE_ENC_DEC_MISTMATCH_ERROR:
                    return "Şifreli Paket ile Şifresiz Paket Uyuşmazlığı";
                // Unlike most DLL codes, this text is a full sentence: the amount or points
                // entered do not suit the transaction type.
                case ErrorValues.DLL_RETCODE_INVALID_AMOUNT:
                    return "Girilen tutar veya puan işlem tipine uygun değil";
                // The old-style and new-style call errors are separate members whose texts differ
                // only in their first word.
                case ErrorValues.DLL_RETCODE_OLD_STYLE_FUNCTION_CALL_ERROR:
                    return "Eski tip konksiyon çağırılması hatası";
                case ErrorValues.DLL_RETCODE_NEW_STYLE_FUNCTION_CALL_ERROR:
                    return "Yeni tip konksiyon çağırılması hatası";
                // Two interface-handle codes with distinct texts come first, followed by the XML
                // file and duplicate interface ID codes.
                case ErrorValues.DLL_RETCODE_INTERFACE_HANDLE_ERROR:
                    return "Interface Handlle Hatası";
                case ErrorValues.DLL_RETCODE_INVALID_INTERFACE_HANDLE:
                    return "Geçersiz Interface Handle";
                case ErrorValues.DLL_RETCODE_XML_FILE_ERROR:
                    return "Xml Dosya Hatası";
                case ErrorValues.DLL_RETCODE_INTERFACE_ID_ALREADY_EXIST:
                    return "Interface IDsi Zaten mevcut";
                // The 2000-byte limit appears only in this message text. This method checks no
                // length; it only reports the code it is given.
                case ErrorValues.DLL_RETCODE_PRINTER_FRONT_STATION_BUFFER_ERROR:
                    return "Ön Printera gönderilen datanın boyutu 2000 byte'i geçemez";
                // Reached by any value without a case, including numbers cast to ErrorValues.
                // Returning an empty string instead of throwing means every input gets an answer.
                // A caller that needs to detect an unmapped code should test for an empty result.
                default:
                    return "";

            }
        }
    }

}
