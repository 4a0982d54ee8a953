/*
 * Declares mutable value types that together describe an error's context: ErrorContext gathers a
 * node byte, a Kind, a COBID and one nested struct per detail, such as object address, the PDO
 * records, data type, profile number, device key, object link and import details. Each member is a
 * plain field behind a get/set property with no checks, so null strings and zero numbers are
 * accepted. Because all are structs, reading a nested member of ErrorContext yields a copy, so to
 * change it you read it into a local, modify it and assign it back.
 */
using System;

#pragma warning disable 1591

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// Inside this namespace the name Object binds to this struct rather than System.Object, so
    /// code here that means the base class must write object or System.Object. Main is an int but
    /// Sub is a byte, so Sub holds only 0 to 255.
    /// </summary>
    public struct Object
    {
        int FieldMain;
        public int Main
        {
            get { return FieldMain; }
            set { FieldMain = value; }
        }

        byte FieldSub;
        public byte Sub
        {
            get { return FieldSub; }
            set { FieldSub = value; }
        }
    }


    /// <summary>
    /// Carries only a direction flag, and default(PDOtype) has IsInNotOut false.
    /// </summary>
    public struct PDOtype
    {
        bool FieldIsInNotOut;
        public bool IsInNotOut
        {
            get { return FieldIsInNotOut; }
            set { FieldIsInNotOut = value; }
        }
    }


    /// <summary>
    /// Holds a direction flag plus an int number. PDOCOBID and PDOmapp repeat these two members and
    /// each adds one more, with no shared base because structs cannot inherit.
    /// </summary>
    public struct PDO
    {
        bool FieldIsInNotOut;
        public bool IsInNotOut
        {
            get { return FieldIsInNotOut; }
            set { FieldIsInNotOut = value; }
        }

        int FieldPDOno;
        public int PDOno
        {
            get { return FieldPDOno; }
            set { FieldPDOno = value; }
        }
    }


    public struct PDOCOBID
    {
        bool FieldIsInNotOut;
        public bool IsInNotOut
        {
            get { return FieldIsInNotOut; }
            set { FieldIsInNotOut = value; }
        }

        int FieldPDOno;
        public int PDOno
        {
            get { return FieldPDOno; }
            set { FieldPDOno = value; }
        }

        int FieldCOBID;
        public int COBID
        {
            get { return FieldCOBID; }
            set { FieldCOBID = value; }
        }
    }


    public struct PDOmapp
    {
        bool FieldIsInNotOut;
        public bool IsInNotOut
        {
            get { return FieldIsInNotOut; }
            set { FieldIsInNotOut = value; }
        }

        int FieldPDOno;
        public int PDOno
        {
            get { return FieldPDOno; }
            set { FieldPDOno = value; }
        }

        int FieldEntry;
        public int Entry
        {
            get { return FieldEntry; }
            set { FieldEntry = value; }
        }
    }


    public struct PItype
    {
        bool FieldIsInNotOut;
        public bool IsInNotOut
        {
            get { return FieldIsInNotOut; }
            set { FieldIsInNotOut = value; }
        }
    }

    public struct NWVdatatype
    {
        bool FieldIsInNotOut;
        public bool IsInNotOut
        {
            get { return FieldIsInNotOut; }
            set { FieldIsInNotOut = value; }
        }

        DataType FieldDataType;
        public DataType DataType
        {
            get { return FieldDataType; }
            set { FieldDataType = value; }
        }
    }

    public struct CiAprofile
    {
        int FieldNumber;
        public int Number
        {
            get { return FieldNumber; }
            set { FieldNumber = value; }
        }
    }

    /// <summary>
    /// Key is a reference inside a struct, so default(DeviceKey).Key is null. Copying the struct
    /// shares the same string instance, which is harmless because strings are immutable.
    /// </summary>
    public struct DeviceKey
    {
        string FieldKey;
        public string Key
        {
            get { return FieldKey; }
            set { FieldKey = value; }
        }
    }

    /// <summary>
    /// Holds two parallel node/main/sub triples, Prod and Cons, all typed long, which is wider than
    /// Object's int/byte and ErrorContext's byte NodeID. Narrowing them back needs explicit casts
    /// that, when unchecked, keep only the low bits; for example, ProdSub 300 cast to byte gives
    /// 44.
    /// </summary>
    public struct ObjectLinkError
    {
        long FieldErrorCode;
        public long ErrorCode
        {
            get { return FieldErrorCode; }
            set { FieldErrorCode = value; }
        }

        string FieldErrorText;
        public string ErrorText
        {
            get { return FieldErrorText; }
            set { FieldErrorText = value; }
        }

        long FieldProdNode;
        public long ProdNode
        {
            get { return FieldProdNode; }
            set { FieldProdNode = value; }
        }

        long FieldProdMain;
        public long ProdMain
        {
            get { return FieldProdMain; }
            set { FieldProdMain = value; }
        }

        long FieldProdSub;
        public long ProdSub
        {
            get { return FieldProdSub; }
            set { FieldProdSub = value; }
        }

        long FieldConsNode;
        public long ConsNode
        {
            get { return FieldConsNode; }
            set { FieldConsNode = value; }
        }

        long FieldConsMain;
        public long ConsMain
        {
            get { return FieldConsMain; }
            set { FieldConsMain = value; }
        }

        long FieldConsSub;
        public long ConsSub
        {
            get { return FieldConsSub; }
            set { FieldConsSub = value; }
        }
    }


    /// <summary>
    /// Uses uint for ErrorCode, Main and Sub, unlike ObjectLinkError's long and Object's int/byte.
    /// A Main above int.MaxValue, such as 3000000000, wraps to -1294967296 when cast unchecked to
    /// int.
    /// </summary>
    public struct ImportError
    {
        uint FieldErrorCode;
        public uint ErrorCode
        {
            get { return FieldErrorCode; }
            set { FieldErrorCode = value; }
        }

        string FieldErrorText;
        public string ErrorText
        {
            get { return FieldErrorText; }
            set { FieldErrorText = value; }
        }

        uint FieldMain;
        public uint Main
        {
            get { return FieldMain; }
            set { FieldMain = value; }
        }

        uint FieldSub;
        public uint Sub
        {
            get { return FieldSub; }
            set { FieldSub = value; }
        }
    }


    /// <summary>
    /// Holds every detail slot at once, and nothing in this struct links Kind to which slots are
    /// filled. Unused slots keep their defaults of zero, false or null.
    /// </summary>
    public struct ErrorContext
    {
        byte FieldNodeID;
        public byte NodeID
        {
            get { return FieldNodeID; }
            set { FieldNodeID = value; }
        }

        ErrorContextKind FieldKind;
        public ErrorContextKind Kind
        {
            get { return FieldKind; }
            set { FieldKind = value; }
        }

        Object FieldObject;
        public Object Object
        {
            get { return FieldObject; }
            set { FieldObject = value; }
        }

        PDOtype FieldPDOtype;
        public PDOtype PDOtype
        {
            get { return FieldPDOtype; }
            set { FieldPDOtype = value; }
        }

        /// <summary>
        /// The getter returns a copy, so ctx.PDO.PDOno = 1 does not compile. Write var p = ctx.PDO;
        /// p.PDOno = 1; ctx.PDO = p; and the same pattern applies to every struct-typed property
        /// here.
        /// </summary>
        PDO FieldPDO;
        public PDO PDO
        {
            get { return FieldPDO; }
            set { FieldPDO = value; }
        }

        PDOCOBID FieldPDOCOBID;
        public PDOCOBID PDOCOBID
        {
            get { return FieldPDOCOBID; }
            set { FieldPDOCOBID = value; }
        }

        PDOmapp FieldPDOmapp;
        public PDOmapp PDOmapp
        {
            get { return FieldPDOmapp; }
            set { FieldPDOmapp = value; }
        }

        PItype FieldPItype;
        public PItype PItype
        {
            get { return FieldPItype; }
            set { FieldPItype = value; }
        }

        NWVdatatype FieldNWVdatatype;
        public NWVdatatype NWVdatatype
        {
            get { return FieldNWVdatatype; }
            set { FieldNWVdatatype = value; }
        }

        /// <summary>
        /// This COBID is separate from the one inside PDOCOBID, so setting one does not update the
        /// other.
        /// </summary>
        int FieldCOBID;
        public int COBID
        {
            get { return FieldCOBID; }
            set { FieldCOBID = value; }
        }

        CiAprofile FieldCiAprofile;
        public CiAprofile CiAprofile
        {
            get { return FieldCiAprofile; }
            set { FieldCiAprofile = value; }
        }

        DeviceKey FieldDeviceKey;
        public DeviceKey DeviceKey
        {
            get { return FieldDeviceKey; }
            set { FieldDeviceKey = value; }
        }

        ObjectLinkError FieldObjectLink;
        public ObjectLinkError ObjectLink
        {
            get { return FieldObjectLink; }
            set { FieldObjectLink = value; }
        }

        /// <summary>
        /// As with the other slots, the setter replaces the whole ImportError, and its ErrorText
        /// stays null until it is set.
        /// </summary>
        ImportError FieldImport;
        public ImportError Import
        {
            get { return FieldImport; }
            set { FieldImport = value; }
        }
    }
}
