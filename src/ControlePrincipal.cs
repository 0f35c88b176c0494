/*
 * Declares a class with only an empty parameterless constructor.
 */
namespace VelveBex
{
    class ControlePrincipal
    {
        public ControlePrincipal()
        {

        }
    }
}
