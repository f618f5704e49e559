/*
 * Empty subclass of UIInputValidator, declaring no members and inheriting all behavior unchanged.
 */
using UnityEngine;
using System.Net.Mail;

public class IUIInputValidator : UIInputValidator
{
}
