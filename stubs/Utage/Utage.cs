// Plain stand-in for the Utage ADV engine (Utage): it runs no scenario; it prints and records the
// label it is sent to and keeps the parameters it is given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Utage {

	public class AdvEngine : MonoBehaviour {

		public readonly AdvParamManager Param = new AdvParamManager ();
		public string jumpedLabel;

		public void JumpScenario (string label) {
			Console.WriteLine ("AdvEngine.JumpScenario " + label);
			jumpedLabel = label;
		}

		public override string ToString () {
			return "label " + jumpedLabel + Param;
		}
	}

	public class AdvParamManager {

		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public bool TrySetParameter (string key, object parameter) {
			values[key] = parameter;
			return true;
		}

		public object GetParameter (string key) {
			values.TryGetValue (key, out object value);
			return value;
		}

		public override string ToString () {
			return string.Concat (values.Select (v => " " + v.Key + " " + v.Value));
		}
	}

	public enum AdvColumnName { Arg1, Arg2, Arg3 }

	// One row of a scenario sheet, as a SendMessageByName command hands it to a script.
	public class AdvCommandSendMessageByName {

		readonly Dictionary<AdvColumnName, string> cells;

		public AdvCommandSendMessageByName (Dictionary<AdvColumnName, string> cells) {
			this.cells = cells;
		}

		public T ParseCellOptional<T> (AdvColumnName name, T defaultVal) {
			return cells.TryGetValue (name, out string cell) && cell != "" ? (T)Convert.ChangeType (cell, typeof (T), CultureInfo.InvariantCulture) : defaultVal;
		}
	}
}
