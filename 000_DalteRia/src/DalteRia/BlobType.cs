/*
 * Kinds of content a blob holds: bitmap, image, video and sound formats, text, converted rich text
 * or an OLE object.
 */
namespace DalteRia
{
    // The framework's BlobType enum.
    public enum BlobType
    {
        Blob_Unknown = 0,
        Blob_Other = 1,
        Blob_BMP = 2,
        Blob_jpeg = 3,
        Blob_Pcx = 4,
        Blob_Tga = 5,
        Blob_Wmf = 6,
        Blob_AVI = 7,
        Blob_MOV = 8,
        Blob_MPEG = 9,
        Blob_Wav = 10,
        Blob_Au = 11,
        TEXT = 12,
        CONVERTED_RICHTEXT = 13,
        OLE = 14
    }
}
