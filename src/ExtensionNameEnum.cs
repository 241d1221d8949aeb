/*
 * Extension names, numbered from None at 0 upward in order.
 */
namespace ExtensionWrapper
{
    public enum ExtensionNameEnum
    {
        None,
        Axis,
        Bosch,
        GenericPlus,
        LantedorProtocol
    }
}
