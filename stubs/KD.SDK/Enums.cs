// Stand-in for the KD host SDK (KD.SDK): the enums the AsistCeramica plug-in names, in the three
// namespaces it uses (KD.SDK.SceneEnum, KD.SDK.AppliEnum, KD.SDK.CameraEnum). Only the members the
// plug-in calls exist. The numbers are this stand-in's own, except where the plug-in casts numbers
// (they keep the meaning the plug-in gives them): ObjectInfo 0x20 type, 0x2A layer, 0xEF extension
// lines, 163 finish; SceneInfo 0x08, 0x0A, 0x0B, 0x0D, 0x2A, 0x2D; ViewMode 0, 1, 4; ImageFormat 3 (JPG);
// the coefficient table compared with 1 (SCCTT_SellFinished); dimensions 12, 13, 14 as GeneradorAleatorio
// notes them. Names that the plug-in uses for the same fact share one number, so they read one value.

namespace KD.SDK.SceneEnum
{
    /// <summary>Information of a scene object (Scene.ObjectGetInfo / ObjectSetInfo).</summary>
    public enum ObjectInfo
    {
        // Nombre
        OI_NAME = 1, NAME = 1, OBJECT_NAME = 1,
        // Referencia (clave): "familia_pieza_variantes_formato_desplazamiento" en las piezas de cerámica
        OI_REFERENCE = 2, REFERENCE = 2, OBJECT_KEYREF = 2,
        OI_DESCRIPTION = 3,
        // Comentario
        INFO_COMMENT = 4, COMMENT = 4,
        // Tipo de facturación (38 = por superficie, 0 = por unidad)
        OI_MEASURETYPE = 5, BILLING_TYPE = 5,
        // Catálogo
        OI_CATALOGNAME = 6, CATALOG = 6,
        OI_CATALOGREFERENCE = 7,
        OI_CATALOGPRICE = 8,
        // Posición
        OI_POSX = 9, POSITION_X = 9, OBJECT_POSX = 9,
        OI_POSY = 10, POSITION_Y = 10, OBJECT_POSY = 10,
        OI_POSZ = 11, POSITION_Z = 11, OBJECT_POSZ = 11,
        // Dimensiones
        OI_DIMX = 12, SIZE_X = 12, OBJECT_DIMX = 12,
        OI_DIMY = 13, SIZE_Y = 13, OBJECT_DIMY = 13,
        OI_DIMZ = 14, SIZE_Z = 14, OBJECT_DIMZ = 14,
        // Ángulo en el plano XY (giro alrededor de Z)
        OI_OXY = 15, ANGLE_Z = 15, OBJECT_ANGLE_XY = 15,
        OI_OYZ = 16,
        OI_OXZ = 17,
        OI_OX = 18,
        OI_OY = 19,
        OI_OZ = 20,
        // Dimensiones de catálogo
        OI_CAT3DIMX = 21,
        OI_CAT3DIMY = 22,
        OI_CAT3DIMZ = 23,
        MANUFACTURER = 25,
        SURFACE = 26,
        SURFACE_COMPLEMENT = 27,
        MATERIAL = 28,
        // Tipo de objeto (el plug-in también lo lee como (ObjectInfo)0x20)
        OI_OBJECT_TYPE = 0x20, OBJECT_TYPE = 0x20,
        INFO_FAMILY_CODE = 60,
        INFO_FAMILY_NAME = 61,
        INFO_FINISH_CODE = 62,
        INFO_SPCA_JOINT_COL = 70,
        INFO_SPCA_REF_DB_2D = 71,
        INFO_SPCA_U_LENGTH_M = 72,
        INFO_SPCA_U_HEIGHT_M = 73,
    }

    /// <summary>Information of the scene (Scene.SceneGetInfo / SceneSetInfo).</summary>
    public enum SceneInfo
    {
        SI_GRIDMEASURETYPE = 1,
        // Título del proyecto
        SI_TITRE = 2, PROJECT_NAME = 2,
    }

    /// <summary>Codes that SceneInfo.SI_GRIDMEASURETYPE returns.</summary>
    public enum GridMeasureType
    {
        GM_CENTIMETERS = 1,
        GM_FULLMILLIMETERS = 2,
    }

    /// <summary>View modes; the plug-in also casts 0 (top), 1 (elevation) and 4 (3D).</summary>
    public enum ViewMode
    {
        Wireframe = 2,
        Visible = 3,
    }

    public enum UndoStateMode
    {
        Single = 1,
    }

    /// <summary>Formats of Scene.FileExportImage.</summary>
    public enum ImageFormat
    {
        JPG = 3,
    }
}

namespace KD.SDK.AppliEnum
{
    public enum ControlKey
    {
        Null = 0,
    }

    public enum VirtualKeyCode
    {
        Null = 0,
    }

    /// <summary>Information of a supplier (Appli.SupplierGetInfo).</summary>
    public enum SupplierInfo
    {
        SI_SupplierName = 0,
        SI_Code = 1,
        SI_StreetName = 2,
        SI_ZipCode = 3,
        SI_City = 4,
        SI_State = 5,
        SI_Country = 6,
        SI_Phone = 7,
    }

    /// <summary>Information of a supplier's catalogue (Appli.SupplierCatalogGetInfo).</summary>
    public enum SupplierCatalogInfo
    {
        // "1" cuando los precios del catálogo llevan el IVA incluido, "0" si no
        SCI_IsPriceWithTVA = 0,
    }

    /// <summary>Coefficient tables of a catalogue; the plug-in looks the family coefficients up in table 1.</summary>
    public enum SupplierCatalogCoeffTableTypes
    {
        SCCTT_Purchase = 0,
        SCCTT_SellFinished = 1,
        SCCTT_SellRaw = 2,
    }

    /// <summary>Fields of a coefficient line, in the order the scene file writes them.</summary>
    public enum SupplierCatalogCoeffLineInfo
    {
        SCCL_ReferenceTT = 0,
        SCCL_Group = 1,
        SCCL_PointValue = 2,
        SCCL_PurchaseCoeff = 3,
        SCCL_SellCoeff = 4,
        SCCL_SellFinishedFurnitureCoeff = 5,
    }
}

namespace KD.SDK.CameraEnum
{
    public enum CameraMode
    {
        PERSPECTIVE = 1,
    }
}
