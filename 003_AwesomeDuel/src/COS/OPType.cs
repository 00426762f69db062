/*
 * COS operation kinds; download is an alias of load, value 0.
 */
namespace COS
{
    public enum OPType
    {
        load,
        upload,
        download = load
    }
}
