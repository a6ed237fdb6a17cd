/*
 * Marker attribute for constants whose text is a LocalText key.
 */
using System;

public class Localizable : Attribute
{
}
