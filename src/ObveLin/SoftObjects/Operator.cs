/*
 * A two-member enumeration; by declaration order AND is 0 and OR is 1.
 */
namespace ObveLin.SoftObjects
{
    public enum Operator
    {
        AND,
        OR
    }
}
