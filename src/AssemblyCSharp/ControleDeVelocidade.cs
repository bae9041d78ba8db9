/*
 * Declares an empty class with only a parameterless constructor.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class ControleDeVelocidade
	{
		public ControleDeVelocidade ()
		{
		}
	}
}
