/*
 * Extension helpers for text cleanup, reflection-based copying and property access, JSON
 * conversion, lenient parsing and money formatting. They share no state, each works on its own
 * argument, and only SetValue writes into an existing object. The reflection helpers see public
 * properties only.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace HizliSatisIngenicoApi.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Each listed symbol is removed in turn, so "1.250,00 ₺" becomes "125000 ", while letters,
    /// digits and spaces stay.
    /// </summary>
    public static string ClearCharacter(this string text)
    {
        foreach (var rep in new List<string>()
                     { "*", "+", "/", "-", ",", ".", ";", "~", "<", ">", "|", "-", "?", "[", "]", "(", ")", "{", "}", "&", "%", "$", "#", "£", "₺", "€", "'", "\"", "!", "\\", "_" })
        {
            text = text.Replace(rep, "");
        }

        return text;
    }

    /// <summary>
    /// Uses T's parameterless constructor and copies the readable, writable public properties;
    /// reference values are shared, so the copy is shallow.
    /// </summary>
    public static T Clone<T>(this T obj) where T : class
    {
        var properties = typeof(T).GetProperties();

        var newObj = Activator.CreateInstance(typeof(T));

        foreach (var prop in properties.Where(x => x.CanWrite && x.CanRead))
        {
            var propValue = prop.GetValue(obj, null);

            prop.SetValue(newObj, propValue);
        }

        return (T)newObj;
    }

    /// <summary>
    /// Like Clone, but copies every writable property except one named WindowTarget.
    /// </summary>
    public static T CloneControl<T>(this T obj) where T : class
    {
        var properties = typeof(T).GetProperties();

        var newObj = Activator.CreateInstance(typeof(T));

        foreach (var prop in properties)
        {
            if (prop.CanWrite && prop.Name != "WindowTarget")
            {
                prop.SetValue(newObj, prop.GetValue(obj, null), null);
            }
        }

        return (T)newObj;
    }

    /// <summary>
    /// Blank or null text gives default(T), which is null for classes and 0 for int, instead of
    /// reaching Newtonsoft.Json.
    /// </summary>
    public static T Deserialize<T>(this string textToJson)
    {
        if (string.IsNullOrWhiteSpace(textToJson))
        {
            return default(T);
        }

        return JsonConvert.DeserializeObject<T>(textToJson);
    }

    /// <summary>
    /// Returns the member's Description attribute text if it has one, otherwise its name; an
    /// undefined numeric value finds no member and also falls back to its name.
    /// </summary>
    public static string GetDescription(this Enum GenericEnum)
    {
        var memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());

        if (memberInfo is null or { Length: 0 })
        {
            return GenericEnum.ToString();
        }

        var attributes = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

        return attributes.Length > 0 ? ((DescriptionAttribute)attributes.ElementAt(0)).Description : GenericEnum.ToString();
    }

    public static string GetCurrencyName(this byte currencyType)
    {
        return currencyType switch
        {
            0 => "TL",
            1 => "USD",
            2 => "EURO",
            _ => ""
        };
    }

    /// <summary>
    /// Maps the runtime type's public property names to their values; a null argument gives an
    /// empty dictionary, whereas ToDictionary returns null.
    /// </summary>
    public static Dictionary<string, object> GetValues<T>(this T type) where T : class
    {
        var valueCollection = new Dictionary<string, object>();

        if (type != null)
        {
            var properties = type.GetType().GetProperties();

            foreach (var t in properties)
            {
                valueCollection.Add(t.Name, t.GetValue(type));
            }
        }

        return valueCollection;
    }

    /// <summary>
    /// Allows only numeric characters, dots and commas, with no leading separator: "12,5" passes,
    /// ",5" fails, and an empty string passes.
    /// </summary>
    public static bool IsNumeric(this string theValue)
    {
        if (theValue.StartsWith(".") || theValue.StartsWith(","))
        {
            return false;
        }

        return theValue.All(t => char.IsNumber(t) || t == '.' || t == ',');
    }

    /// <summary>
    /// "ABCDE".Mid(1, 3) gives "BCD", while Mid(3, 5) would run past the end, so it returns the
    /// rest from index 3, "DE".
    /// </summary>
    public static string Mid(this string value, int start, int len)
    {
        if (value.Length >= start + len)
        {
            return value.Substring(start, len);
        }

        return value.Substring(start);
    }

    /// <summary>
    /// Halves go away from zero, so 2.345 gives 2.35 and -2.345 gives -2.35.
    /// </summary>
    public static decimal Round(this decimal value)
    {
        return Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }

    public static string Serialize<T>(this T objectToString)
    {
        return JsonConvert.SerializeObject(objectToString);
    }

    /// <summary>
    /// Enum properties are filled by parsing the value's text, and all others go through
    /// Convert.ChangeType, so "5" can fill an int property.
    /// </summary>
    public static void SetValue<T>(this T type, string propName, object value) where T : class
    {
        var prop = type.GetType().GetProperty(propName);

        if (prop.PropertyType.BaseType.Name.Contains("Enum"))
        {
            type.GetType().GetProperty(propName).SetValue(type, Enum.Parse(prop.PropertyType, value.ToString()));
        }
        else
        {
            type.GetType().GetProperty(propName).SetValue(type, Convert.ChangeType(value, prop.PropertyType));
        }
    }

    /// <summary>
    /// Nullable property types become columns of their underlying type, as DataTable requires, and
    /// null values are stored as DBNull.Value.
    /// </summary>
    public static DataTable ToDataTable<T>(this IList<T> data)
    {
        var props = TypeDescriptor.GetProperties(typeof(T));

        var table = new DataTable();

        foreach (PropertyDescriptor prop in props)
        {
            table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
        }

        foreach (var item in data)
        {
            var row = table.NewRow();

            foreach (PropertyDescriptor prop in props)
            {
                row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
            }

            table.Rows.Add(row);
        }

        return table;
    }

    /// <summary>
    /// Any conversion failure keeps defaultValue, and parsing follows the current culture's decimal
    /// separator.
    /// </summary>
    public static decimal ToDecimal(this string value, decimal defaultValue = 0)
    {
        var result = defaultValue;

        try
        {
            result = Convert.ToDecimal(value);
        }
        catch (Exception)
        {
        }

        return result;
    }

    public static Dictionary<string, object> ToDictionary(this object param)
    {
        if (param == null) return null;

        var dictionary = new Dictionary<string, object>();

        var properties = param.GetType().GetProperties();

        foreach (var t in properties)
        {
            dictionary.Add(t.Name, t.GetValue(param));
        }

        return dictionary;
    }

    public static int ToInt(this string value)
    {
        return !int.TryParse(value, out var result) ? 0 : result;
    }

    /// <summary>
    /// Spells the amount in English words, in six three-digit groups from Quadrillion down, with
    /// the words inside a group joined without spaces. For 1250.75, group 001 gives OneThousand,
    /// shortened to Thousand; group 250 gives TwoHundredFifty; cents 75 give SeventyFive; the
    /// result is "Thousand TwoHundredFifty Turkish Lira SeventyFive Cents".
    /// </summary>
    public static string YaziyaCevir(this decimal amount)
    {
        // F2 keeps exactly two fraction digits, and the replace makes the separator a comma
        // whether the culture writes a dot or a comma.
        var amountText = amount.ToString("F2").Replace('.', ',');
        var tam = amountText[..amountText.IndexOf(',')];
        var kurus = amountText.Substring(amountText.IndexOf(',') + 1, 2);
        var mesaj = "";

        var ones = new[] { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
        var tens = new[] { "", "Ten", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        var teens = new[] { "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        var scales = new[] { "Quadrillion", "Trillion", "Billion", "Million", "Thousand", "" };

        var groupCount = 6;
        var digits = tam.PadLeft(groupCount * 3, '0');
        int centsStart;

        for (var i = 0; i < groupCount * 3; i += 3)
        {
            var x = "";
            if (digits.Substring(i, 1) != "0")
            {
                x += ones[Convert.ToInt32(digits.Substring(i, 1))] + "Hundred";
            }

            if (x == "OneHundred")
            {
                x = "Hundred";
            }

            // A tens digit of 1 takes one word with the units, so 12 gives Twelve.
            var y = x + (digits.Substring(i + 1, 1) == "1"
                ? teens[Convert.ToInt32(digits.Substring(i + 2, 1))]
                : tens[Convert.ToInt32(digits.Substring(i + 1, 1))] + ones[Convert.ToInt32(digits.Substring(i + 2, 1))]);

            if (y != "")
            {
                y += scales[i / 3];
            }

            if (y == "OneThousand")
            {
                y = "Thousand";
            }

            mesaj += y + " ";
        }

        // Every group adds a space, so mesaj is never empty here and Turkish Lira is always added,
        // even for 0.50.
        if (mesaj != "")
        {
            mesaj += "Turkish Lira ";
        }

        // centsStart marks where the cents text begins; if nothing follows it, as for 12.00, the
        // result ends in Zero Cents.
        centsStart = mesaj.Length;

        if (kurus.Substring(0, 1) != "0")
        {
            mesaj += kurus.Substring(0, 1) == "1"
                ? teens[Convert.ToInt32(kurus.Substring(1, 1))]
                : tens[Convert.ToInt32(kurus.Substring(0, 1))];
        }

        if (kurus.Substring(1, 1) != "0" && kurus.Substring(0, 1) != "1")
        {
            mesaj += ones[Convert.ToInt32(kurus.Substring(1, 1))];
        }

        return (mesaj.Length <= centsStart ? mesaj + "Zero Cents" : mesaj + " Cents").Trim();
    }
}
