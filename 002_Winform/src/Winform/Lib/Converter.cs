/*
 * Declares a class with no state; its only member is an empty constructor.
 */
using System;

namespace Winform.lib
{
    public class Converter
    {
        public Converter() {          
        }        
    }
}
