/*
 * Declares an empty class with no fields, properties or methods.
 */
using System;

namespace RecDB.Object
{
    public class RecvMailAddressSelectObject
    {
    }
}
