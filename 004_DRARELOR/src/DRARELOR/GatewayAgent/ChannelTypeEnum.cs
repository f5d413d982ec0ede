/*
 * Three channel kinds, with explicit values 10, 20 and 30.
 */
namespace DRARELOR.GatewayAgent
{
    public enum ChannelTypeEnum
    {
        FAT = 10,
        TEST = 20,
        PRO = 30
    }
}
