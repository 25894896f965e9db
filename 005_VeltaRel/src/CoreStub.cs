/*
 * An empty public class with no fields, members or behaviour of its own.
 */
namespace VeltaRel
{
    public class CoreStub
    {
    }
}
