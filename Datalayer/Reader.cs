/*
 * Declares plain data-contract classes used as serialized payloads. Each class keeps one private
 * backing field per value and exposes it through a [DataMember] property with a trivial getter and
 * setter; there is no logic, validation or constructor. DataContractSerializer writes only members
 * marked [DataMember], so the private fields never appear on the wire. The element names are the
 * property names exactly as written, case included, so renaming a property changes the contract
 * for every client. With no Order set, members are written in alphabetical order. On
 * deserialization no constructor runs, so anything missing from the payload keeps its type
 * default. The two regions group classes by name only, and no class here refers to another.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Datalayer
{
    #region Telreren

    /// <summary>
    /// Four string members. EmitDefaultValue is left at true, so a null string is still written, as
    /// a nil element, instead of being left out.
    /// </summary>
    [DataContract]
    public class hadeethsearch_Get
    {

        /// <summary>
        /// Backing field for en_name. Fields here carry no attribute, so the serializer never reads
        /// them directly.
        /// </summary>
        private string _en_name;

        [DataMember]
        public string en_name
        {
            get { return _en_name; }
            set { _en_name = value; }
        }

        private string _pnumber;

        [DataMember]
        public string pnumber
        {
            get { return _pnumber; }
            set { _pnumber = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _book;

        [DataMember]
        public string book
        {
            get { return _book; }
            set { _book = value; }
        }

    }

    /// <summary>
    /// Holds number, bab, en_name, pnumber, name and id, the same members as hadeeth_chapter_Get.
    /// The contract name defaults to the class name, so the serializer treats the two as distinct
    /// types, and a payload for one will not deserialize as the other.
    /// </summary>
    [DataContract]
    public class hadeethbook_chapter_Get
    {

        private string _number;

        [DataMember]
        public string number
        {
            get { return _number; }
            set { _number = value; }
        }

        private string _bab;

        [DataMember]
        public string bab
        {
            get { return _bab; }
            set { _bab = value; }
        }

        private string _en_name;

        [DataMember]
        public string en_name
        {
            get { return _en_name; }
            set { _en_name = value; }
        }

        private string _pnumber;

        [DataMember]
        public string pnumber
        {
            get { return _pnumber; }
            set { _pnumber = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The only non-string member in this class. An absent id deserializes to 0, and a stored 0
        /// looks the same.
        /// </summary>
        private int _id;

        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    /// <summary>
    /// The same six members as hadeethbook_chapter_Get. Editing one class does not change the
    /// other, so the two can drift apart.
    /// </summary>
    [DataContract]
    public class hadeeth_chapter_Get
    {

        private string _number;

        [DataMember]
        public string number
        {
            get { return _number; }
            set { _number = value; }
        }

        private string _bab;

        [DataMember]
        public string bab
        {
            get { return _bab; }
            set { _bab = value; }
        }

        private string _en_name;

        [DataMember]
        public string en_name
        {
            get { return _en_name; }
            set { _en_name = value; }
        }

        private string _pnumber;

        [DataMember]
        public string pnumber
        {
            get { return _pnumber; }
            set { _pnumber = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _id;

        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    /// <summary>
    /// The widest class in its region: pnumber, name and id, then eleven further string members.
    /// Because output is alphabetical, id is written among the strings instead of first. A reader
    /// that relies on element order must follow that sorted order, not the order declared here.
    /// </summary>
    [DataContract]
    public class hadeeth_Get
    {

        private string _pnumber;

        [DataMember]
        public string pnumber
        {
            get { return _pnumber; }
            set { _pnumber = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The only int member here, so it defaults to 0 while every string defaults to null.
        /// </summary>
        private int _id;

        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _malik;

        [DataMember]
        public string malik
        {
            get { return _malik; }
            set { _malik = value; }
        }

        private string _bukhari;

        [DataMember]
        public string bukhari
        {
            get { return _bukhari; }
            set { _bukhari = value; }
        }

        private string _muslim;

        [DataMember]
        public string muslim
        {
            get { return _muslim; }
            set { _muslim = value; }
        }

        private string _dawud;

        [DataMember]
        public string dawud
        {
            get { return _dawud; }
            set { _dawud = value; }
        }

        private string _nasai;

        [DataMember]
        public string nasai
        {
            get { return _nasai; }
            set { _nasai = value; }
        }

        private string _tirmidhi;

        [DataMember]
        public string tirmidhi
        {
            get { return _tirmidhi; }
            set { _tirmidhi = value; }
        }

        private string _ibnmaja;

        [DataMember]
        public string ibnmaja
        {
            get { return _ibnmaja; }
            set { _ibnmaja = value; }
        }

        private string _narrator;

        [DataMember]
        public string narrator
        {
            get { return _narrator; }
            set { _narrator = value; }
        }

        private string _matn;

        [DataMember]
        public string matn
        {
            get { return _matn; }
            set { _matn = value; }
        }

        private string _sanad;

        [DataMember]
        public string sanad
        {
            get { return _sanad; }
            set { _sanad = value; }
        }

        private string _darimi;

        [DataMember]
        public string darimi
        {
            get { return _darimi; }
            set { _darimi = value; }
        }
    }

    /// <summary>
    /// Three int members, so each defaults to 0. A client cannot tell a stored 0 from a value that
    /// was never set.
    /// </summary>
    [DataContract]
    public class lastreading_Get
    {

        private int _last_Juz;

        [DataMember]
        public int last_Juz
        {
            get { return _last_Juz; }
            set { _last_Juz = value; }
        }

        private int _last_Quaran_Book_Page_No;

        [DataMember]
        public int last_Quaran_Book_Page_No
        {
            get { return _last_Quaran_Book_Page_No; }
            set { _last_Quaran_Book_Page_No = value; }
        }

        private int _last_Hadeeth;

        [DataMember]
        public int last_Hadeeth
        {
            get { return _last_Hadeeth; }
            set { _last_Hadeeth = value; }
        }
    }

    /// <summary>
    /// An int id with two string members, name and doc. Both strings default to null when absent
    /// from a payload.
    /// </summary>
    [DataContract]
    public class book_Get
    {

        private int _id;

        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _doc;

        [DataMember]
        public string doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }

    /// <summary>
    /// book is text, while id and page are ints that default to 0 when missing.
    /// </summary>
    [DataContract]
    public class page_Get
    {

        private string _book;

        [DataMember]
        public string book
        {
            get { return _book; }
            set { _book = value; }
        }

        private int _id;

        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _page;

        [DataMember]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
    }

    #endregion

    #region RenlaRia

    /// <summary>
    /// The largest contract. It flattens booker, property, location, price and uploader values into
    /// one object. lu_Property_Type_Name, lU_Renting_Type_Name and lu_Property_Status_Name are int
    /// members, so they carry numbers. Latitude and longitude are decimal here. propertiesId and
    /// propertyId are separate members with their own fields, so setting one leaves the other at 0.
    /// </summary>
    [DataContract]
    public class Booking_Get
    {

        private string _firstName;

        [DataMember]
        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        private int _lu_Property_Status;

        [DataMember]
        public int lu_Property_Status
        {
            get { return _lu_Property_Status; }
            set { _lu_Property_Status = value; }
        }

        private int _lu_Property_Type_Name;

        [DataMember]
        public int lu_Property_Type_Name
        {
            get { return _lu_Property_Type_Name; }
            set { _lu_Property_Type_Name = value; }
        }

        private string _address;

        [DataMember]
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _countryName;

        [DataMember]
        public string countryName
        {
            get { return _countryName; }
            set { _countryName = value; }
        }

        /// <summary>
        /// Decimal coordinates serialize as exact numeric text, with no floating-point rounding.
        /// </summary>
        private decimal _longitude;

        [DataMember]
        public decimal longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        private int _lU_Renting_Type_Name;

        [DataMember]
        public int lU_Renting_Type_Name
        {
            get { return _lU_Renting_Type_Name; }
            set { _lU_Renting_Type_Name = value; }
        }


        private int _lU_Renting_Type_ID;

        [DataMember]
        public int lU_Renting_Type_ID
        {
            get { return _lU_Renting_Type_ID; }
            set { _lU_Renting_Type_ID = value; }
        }

        private decimal _latitude;

        [DataMember]
        public decimal latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        private string _cityName;

        [DataMember]
        public string cityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }

        private int _lu_Property_Status_Name;

        [DataMember]
        public int lu_Property_Status_Name
        {
            get { return _lu_Property_Status_Name; }
            set { _lu_Property_Status_Name = value; }
        }
        private string _imageURL;

        [DataMember]
        public string imageURL
        {
            get { return _imageURL; }
            set { _imageURL = value; }
        }

        private string _townshipName;

        [DataMember]
        public string townshipName
        {
            get { return _townshipName; }
            set { _townshipName = value; }
        }

        /// <summary>
        /// Starts with a capital letter while its neighbours start lower case. The serialized name
        /// follows the property, so it is Amount on the wire.
        /// </summary>
        private decimal _amount;

        [DataMember]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private int _propertiesId;

        [DataMember]
        public int propertiesId
        {
            get { return _propertiesId; }
            set { _propertiesId = value; }
        }

        private string _lastName;

        [DataMember]
        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        private int _propertyId;

        [DataMember]
        public int propertyId
        {
            get { return _propertyId; }
            set { _propertyId = value; }
        }

        /// <summary>
        /// Backed by _eMail but exposed as email, and the wire name is email. Likewise cell below
        /// is backed by _Cell.
        /// </summary>
        private string _eMail;

        [DataMember]
        public string email
        {
            get { return _eMail; }
            set { _eMail = value; }
        }
        private string _Cell;

        [DataMember]
        public string cell
        {
            get { return _Cell; }
            set { _Cell = value; }
        }
        private int _lu_Location;

        [DataMember]
        public int lu_Location
        {
            get { return _lu_Location; }
            set { _lu_Location = value; }
        }

        private string _locationName;

        [DataMember]
        public string locationName
        {
            get { return _locationName; }
            set { _locationName = value; }
        }

        /// <summary>
        /// An int user id, defaulting to 0 when missing.
        /// </summary>
        private int _user_Id;

        [DataMember]
        public int user_Id
        {
            get { return _user_Id; }
            set { _user_Id = value; }
        }

        private string _uploadedBy;

        [DataMember]
        public string uploadedBy
        {
            get { return _uploadedBy; }
            set { _uploadedBy = value; }
        }
    }

    /// <summary>
    /// Has the same eight members as upTown_locations_Get, but under its own contract name.
    /// latitude is decimal while longitude is string, so a client receives a number and a text for
    /// the pair.
    /// </summary>
    [DataContract]
    public class downtown_locations_Get
    {

        private decimal _latitude;

        [DataMember]
        public decimal latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        private string _longitude;

        [DataMember]
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>
        /// An int count, defaulting to 0 when it is absent.
        /// </summary>
        private int _total_Rooms;

        [DataMember]
        public int total_Rooms
        {
            get { return _total_Rooms; }
            set { _total_Rooms = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Field _ID backs a property spelled Id; only Id appears on the wire.
        /// </summary>
        private int _ID;

        [DataMember]
        public int Id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _lu_City_ID;

        [DataMember]
        public int lu_City_ID
        {
            get { return _lu_City_ID; }
            set { _lu_City_ID = value; }
        }

        private int _lu_Country_ID;

        [DataMember]
        public int lu_Country_ID
        {
            get { return _lu_Country_ID; }
            set { _lu_Country_ID = value; }
        }

        private int _lu_Town_ID;

        [DataMember]
        public int lu_Town_ID
        {
            get { return _lu_Town_ID; }
            set { _lu_Town_ID = value; }
        }
    }

    /// <summary>
    /// A lookup shape with ID, Name, the parent lu_Province_ID and an int NotEditable. Both ints
    /// default to 0 when missing.
    /// </summary>
    [DataContract]
    public class lu_City_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _lu_Province_ID;

        [DataMember]
        public int lu_Province_ID
        {
            get { return _lu_Province_ID; }
            set { _lu_Province_ID = value; }
        }
        /// <summary>
        /// An int, not a bool, so any integer value passes through unchanged.
        /// </summary>
        private int _notEditable;

        [DataMember]
        public int NotEditable
        {
            get { return _notEditable; }
            set { _notEditable = value; }
        }
    }

    /// <summary>
    /// Only ID and Name. It is the only lookup class here with neither a parent id nor NotEditable.
    /// </summary>
    [DataContract]
    public class lu_Country_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    /// <summary>
    /// ID, Name and NotEditable, the same shape as lu_Property_Type_Get and lu_Renting_Types_Get.
    /// Each remains a separate contract.
    /// </summary>
    [DataContract]
    public class lu_Property_Status_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _notEditable;

        [DataMember]
        public int NotEditable
        {
            get { return _notEditable; }
            set { _notEditable = value; }
        }

    }

    /// <summary>
    /// The same three members as lu_Property_Status_Get, under its own contract name.
    /// </summary>
    [DataContract]
    public class lu_Property_Type_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _notEditable;

        [DataMember]
        public int NotEditable
        {
            get { return _notEditable; }
            set { _notEditable = value; }
        }
    }

    /// <summary>
    /// Carries the parent lu_Country_ID but has no NotEditable member, unlike the city and town
    /// lookups.
    /// </summary>
    [DataContract]
    public class lu_Province_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _lu_Country_ID;

        [DataMember]
        public int lu_Country_ID
        {
            get { return _lu_Country_ID; }
            set { _lu_Country_ID = value; }
        }
    }

    /// <summary>
    /// ID, Name and NotEditable, matching the status and type lookups member for member.
    /// </summary>
    [DataContract]
    public class lu_Renting_Types_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _notEditable;

        [DataMember]
        public int NotEditable
        {
            get { return _notEditable; }
            set { _notEditable = value; }
        }

    }

    /// <summary>
    /// ID, Name, the parent lu_City_ID and NotEditable. It has the same members as lu_City_Get,
    /// except that the parent is a city instead of a province.
    /// </summary>
    [DataContract]
    public class lu_Towns_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _lu_City_ID;

        [DataMember]
        public int lu_City_ID
        {
            get { return _lu_City_ID; }
            set { _lu_City_ID = value; }
        }
        private int _notEditable;

        [DataMember]
        public int NotEditable
        {
            get { return _notEditable; }
            set { _notEditable = value; }
        }
    }

    /// <summary>
    /// Two strings for the participants, a nullable date and a body.
    /// </summary>
    [DataContract]
    public class messgaes_Get
    {

        private string _sender;

        [DataMember]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        private string _reciever;

        [DataMember]
        public string reciever
        {
            get { return _reciever; }
            set { _reciever = value; }
        }

        /// <summary>
        /// Nullable, so a missing date serializes as nil instead of DateTime.MinValue, and it
        /// deserializes back to null.
        /// </summary>
        private DateTime? _messsageDate;

        [DataMember]
        public DateTime? messsageDate
        {
            get { return _messsageDate; }
            set { _messsageDate = value; }
        }

        private string _body;

        [DataMember]
        public string body
        {
            get { return _body; }
            set { _body = value; }
        }
    }

    /// <summary>
    /// Two strings around a byte array.
    /// </summary>
    [DataContract]
    public class propertyImages_Get
    {

        private string _image;

        [DataMember]
        public string image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// DataContractSerializer writes a byte array as base64 text. The setter stores the array
        /// reference, so changing the array after assignment changes what gets serialized.
        /// </summary>
        private byte[] _imageByte;

        [DataMember]
        public byte[] imageByte
        {
            get { return _imageByte; }
            set { _imageByte = value; }
        }

        private string _imageSource;

        [DataMember]
        public string imageSource
        {
            get { return _imageSource; }
            set { _imageSource = value; }
        }
    }

    /// <summary>
    /// Only two members, and both are nullable. An unknown update time or average rating travels as
    /// nil instead of a default value.
    /// </summary>
    [DataContract]
    public class properties_Get
    {

        private DateTime? _updatedAt;

        [DataMember]
        public DateTime? updatedAt
        {
            get { return _updatedAt; }
            set { _updatedAt = value; }
        }

        /// <summary>
        /// int? rather than decimal, so any average has to be a whole number before it is assigned.
        /// </summary>
        private int? _averagePropertyRating;

        [DataMember]
        public int? averagePropertyRating
        {
            get { return _averagePropertyRating; }
            set { _averagePropertyRating = value; }
        }
    }

    /// <summary>
    /// Identical members to downtown_locations_Get, with decimal latitude and string longitude,
    /// under its own contract name.
    /// </summary>
    [DataContract]
    public class upTown_locations_Get
    {

        private decimal _latitude;

        [DataMember]
        public decimal latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        private string _longitude;

        [DataMember]
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        private int _total_Rooms;

        [DataMember]
        public int total_Rooms
        {
            get { return _total_Rooms; }
            set { _total_Rooms = value; }
        }

        private string _name;

        [DataMember]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _ID;

        [DataMember]
        public int Id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _lu_City_ID;

        [DataMember]
        public int lu_City_ID
        {
            get { return _lu_City_ID; }
            set { _lu_City_ID = value; }
        }

        private int _lu_Country_ID;

        [DataMember]
        public int lu_Country_ID
        {
            get { return _lu_Country_ID; }
            set { _lu_Country_ID = value; }
        }

        private int _lu_Town_ID;

        [DataMember]
        public int lu_Town_ID
        {
            get { return _lu_Town_ID; }
            set { _lu_Town_ID = value; }
        }
    }

    /// <summary>
    /// Four strings plus two decimal id members. The casing of gENDER, lU_USER_Status_ID and
    /// lU_USER_Type_ID is exactly what appears on the wire.
    /// </summary>
    [DataContract]
    public class users_Get
    {

        private string _firstname;

        [DataMember]
        public string firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        private string _lastname;

        [DataMember]
        public string lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        private string _gENDER;

        [DataMember]
        public string gENDER
        {
            get { return _gENDER; }
            set { _gENDER = value; }
        }

        private string _email;

        [DataMember]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// Decimal, not int, so a value such as 2 serializes as a decimal number.
        /// </summary>
        private decimal _lU_USER_Status_ID;

        [DataMember]
        public decimal lU_USER_Status_ID
        {
            get { return _lU_USER_Status_ID; }
            set { _lU_USER_Status_ID = value; }
        }

        private decimal _lU_USER_Type_ID;

        [DataMember]
        public decimal lU_USER_Type_ID
        {
            get { return _lU_USER_Type_ID; }
            set { _lU_USER_Type_ID = value; }
        }
    }
    /// <summary>
    /// A type label and a nullable price.
    /// </summary>
    [DataContract]
    public class rent_price_Get
    {

        private string _Type;

        [DataMember]
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// decimal?, so a missing price is null instead of 0. A client can tell "no price" from a
        /// price of zero.
        /// </summary>
        private decimal? _price;

        [DataMember]
        public decimal? Price
        {
            get { return _price; }
            set { _price = value; }
        }
    }
    /// <summary>
    /// Joins a transaction's id and amount with booker and stay details. bookeremail and
    /// bookeremail1 are separate members with their own fields, so setting one leaves the other
    /// null.
    /// </summary>
    [DataContract]
    public class Transactions_Get
    {

        private int _iD;

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private decimal _amount;

        [DataMember]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private string _bookerEmail;

        [DataMember]
        public string bookeremail
        {
            get { return _bookerEmail; }
            set { _bookerEmail = value; }
        }
        private string _hotelName;

        [DataMember]
        public string hotelname
        {
            get { return _hotelName; }
            set { _hotelName = value; }
        }

        private string _bookerEmail1;

        [DataMember]
        public string bookeremail1
        {
            get { return _bookerEmail1; }
            set { _bookerEmail1 = value; }
        }
        /// <summary>
        /// A non-nullable DateTime, so an absent arrival deserializes as DateTime.MinValue. A
        /// client has to treat that value as "not set".
        /// </summary>
        private DateTime _arrivalDate;

        [DataMember]
        public DateTime ArrivalDate
        {
            get { return _arrivalDate; }
            set { _arrivalDate = value; }
        }
        /// <summary>
        /// Nullable, unlike ArrivalDate, so an open-ended stay can travel as nil.
        /// </summary>
        private DateTime? _departeDate;
        [DataMember]
        public DateTime? Departedate
        {
            get { return _departeDate; }
            set { _departeDate = value; }
        }
        private string _bookername;

        [DataMember]
        public string bookername
        {
            get { return _bookername; }
            set { _bookername = value; }
        }
    }
    #endregion
}
