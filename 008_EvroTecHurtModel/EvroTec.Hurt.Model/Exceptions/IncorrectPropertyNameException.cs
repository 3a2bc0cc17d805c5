/*
 * Exception that builds a Polish text naming the missing property and its object, and keeps that
 * text in ExceptioneMessage, a separate settable property.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class IncorrectPropertyNameException : Exception
    {
        public string ExceptioneMessage { get; set; }

        public IncorrectPropertyNameException(string objectName, string propertyName)
        {
            ExceptioneMessage = "Nie znaleziono property: " + propertyName + " na obiekcie: " + objectName;
        }
    }
}
