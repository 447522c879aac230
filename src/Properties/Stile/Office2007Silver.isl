<?xml version="1.0" encoding="utf-8"?>
<!-- Platzhalter für die AppStyling-Stilbibliothek Office2007Silver (steht für eine .isl-Datei der Steuerelement-Bibliothek).
     Der Stand-in StyleManager.Load(Stream) liest nur diese wenigen Farben. -->
<styleLibrary name="Office2007Silver">
  <color role="Background" value="#F0F1F2" />
  <color role="BackgroundGradient" value="#DCDFE3" />
  <color role="Border" value="#A5ACB5" />
  <color role="Text" value="#3B3B3B" />
  <color role="Highlight" value="#FFD75A" />
</styleLibrary>
