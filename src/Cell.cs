using UnityEngine;
using System.Collections.Generic;

// Pillars whose graphics show together.
public class Cell {

	public List<Pillar> Pillars = new List<Pillar>();
}
