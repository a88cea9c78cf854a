/*
 * Exception with a read-only Content property, constructed only without arguments.
 */
using System;
namespace Galdelin.NewProofing.Services.RequestProvider
{
    public class ServiceAuthenticationException : Exception
	{
		public string Content { get; }

        public ServiceAuthenticationException()
		{
		}
	}
}
