<!-- Stand-in for the property registry's form 754FR (http://www.rpba.gov.ar/formularios/754FR.php),
     driven by frmRPI's Formulario754FR: only the fields the program fills, by the names and ids it uses. -->
<!DOCTYPE html>
<html><head><meta charset="utf-8"><title>754FR - Copia de dominio - folio real</title></head>
<body>
<h1>754FR - Copia de dominio - folio real</h1>
<form method="get" action="754FR.php">
<fieldset><legend>Solicitante</legend>
<p>E-mail <input type="text" name="email"></p>
<p>Repetir e-mail <input type="text" name="email2"></p>
<p>Organismo <input type="text" name="organismo"></p>
<p>Nombre <input type="text" name="nombre"></p>
<p>Apellido <input type="text" name="apellido"></p>
<p>Carnet <input type="text" name="carnetauto"></p>
<p>Registro <input type="text" name="registroauto"></p>
<p>Provincia <select id="provinciaauto" name="provinciaauto">
<option value="">--</option>
<option value="A">Salta</option>
<option value="B">Buenos Aires</option>
<option value="C">Capital</option>
<option value="D">San Luis</option>
<option value="E">Entre Ríos</option>
<option value="F">La Rioja</option>
<option value="G">Santiago Del Estero</option>
<option value="H">Chaco</option>
<option value="J">San Juan</option>
<option value="K">Catamarca</option>
<option value="L">La Pampa</option>
<option value="M">Mendoza</option>
<option value="N">Misiones</option>
<option value="P">Formosa</option>
<option value="Q">Neuquén</option>
<option value="R">Rio Negro</option>
<option value="S">Santa Fe</option>
<option value="T">Tucumán</option>
<option value="U">Chubut</option>
<option value="V">Tierra Del Fuego</option>
<option value="W">Corrientes</option>
<option value="X">Córdoba</option>
<option value="Y">Jujuy</option>
<option value="Z">Santa Cruz</option>
</select></p>
<p>Partido notarial <select id="partidoauto" name="partidoauto">
<option value="">-- <option value=1>1 <option value=2>2 <option value=3>3 <option value=4>4 <option value=5>5 <option value=6>6 <option value=7>7 <option value=8>8 <option value=9>9 <option value=10>10 <option value=11>11 <option value=12>12 <option value=13>13 <option value=14>14 <option value=15>15 <option value=16>16 <option value=17>17 <option value=18>18 <option value=19>19
<option value=20>20 <option value=21>21 <option value=22>22 <option value=23>23 <option value=24>24 <option value=25>25 <option value=26>26 <option value=27>27 <option value=28>28 <option value=29>29 <option value=30>30 <option value=31>31 <option value=32>32 <option value=33>33 <option value=34>34 <option value=35>35 <option value=36>36 <option value=37>37 <option value=38>38 <option value=39>39
<option value=40>40 <option value=41>41 <option value=42>42 <option value=43>43 <option value=44>44 <option value=45>45 <option value=46>46 <option value=47>47 <option value=48>48 <option value=49>49 <option value=50>50 <option value=51>51 <option value=52>52 <option value=53>53 <option value=54>54 <option value=55>55 <option value=56>56 <option value=57>57 <option value=58>58 <option value=59>59
<option value=60>60 <option value=61>61 <option value=62>62 <option value=63>63 <option value=64>64 <option value=65>65 <option value=66>66 <option value=67>67 <option value=68>68 <option value=69>69 <option value=70>70 <option value=71>71 <option value=72>72 <option value=73>73 <option value=74>74 <option value=75>75 <option value=76>76 <option value=77>77 <option value=78>78 <option value=79>79
<option value=80>80 <option value=81>81 <option value=82>82 <option value=83>83 <option value=84>84 <option value=85>85 <option value=86>86 <option value=87>87 <option value=88>88 <option value=89>89 <option value=90>90 <option value=91>91 <option value=92>92 <option value=93>93 <option value=94>94 <option value=95>95 <option value=96>96 <option value=97>97 <option value=98>98 <option value=99>99
<option value=100>100 <option value=101>101 <option value=102>102 <option value=103>103 <option value=104>104 <option value=105>105 <option value=106>106 <option value=107>107 <option value=108>108 <option value=109>109 <option value=110>110 <option value=111>111 <option value=112>112 <option value=113>113 <option value=114>114 <option value=115>115 <option value=116>116 <option value=117>117 <option value=118>118 <option value=119>119
<option value=120>120 <option value=121>121 <option value=122>122 <option value=123>123 <option value=124>124 <option value=125>125 <option value=126>126 <option value=127>127 <option value=128>128 <option value=129>129 <option value=130>130 <option value=131>131 <option value=132>132 <option value=133>133 <option value=134>134 <option value=135>135 <option value=136>136 <option value=137>137 <option value=138>138 <option value=139>139
<option value=140>140 <option value=141>141 <option value=142>142 <option value=143>143 <option value=144>144 <option value=145>145 <option value=146>146 <option value=147>147 <option value=148>148 <option value=149>149 <option value=150>150 <option value=151>151 <option value=152>152 <option value=153>153 <option value=154>154 <option value=155>155 <option value=156>156 <option value=157>157 <option value=158>158 <option value=159>159
<option value=160>160 <option value=161>161 <option value=162>162 <option value=163>163 <option value=164>164 <option value=165>165 <option value=166>166 <option value=167>167 <option value=168>168 <option value=169>169 <option value=170>170 <option value=171>171 <option value=172>172 <option value=173>173 <option value=174>174 <option value=175>175 <option value=176>176 <option value=177>177 <option value=178>178 <option value=179>179
<option value=180>180 <option value=181>181 <option value=182>182 <option value=183>183 <option value=184>184 <option value=185>185 <option value=186>186 <option value=187>187 <option value=188>188 <option value=189>189 <option value=190>190 <option value=191>191 <option value=192>192 <option value=193>193 <option value=194>194 <option value=195>195 <option value=196>196 <option value=197>197 <option value=198>198 <option value=199>199
<option value=200>200
</select></p>
<p>Titularidad <select id="tituaut" name="tituaut">
<option value="">--</option>
<option value="T">Titular</option>
<option value="A">Adscripto</option>
</select></p>
<p>Casillero del gestor <input type="text" name="casillero"></p>
</fieldset>
<fieldset><legend>Motivos</legend>
<p>Motivos <select id="motivos" name="motivos">
<option value="">-- <option value=1>1 <option value=2>2 <option value=3>3 <option value=4>4 <option value=5>5 <option value=6>6 <option value=7>7 <option value=8>8 <option value=9>9 <option value=10>10 <option value=11>11 <option value=12>12 <option value=13>13 <option value=14>14 <option value=15>15 <option value=16>16 <option value=17>17 <option value=18>18 <option value=19>19
<option value=20>20 <option value=21>21 <option value=22>22 <option value=23>23 <option value=24>24 <option value=25>25 <option value=26>26 <option value=27>27 <option value=28>28 <option value=29>29 <option value=30>30 <option value=31>31 <option value=32>32 <option value=33>33 <option value=34>34 <option value=35>35 <option value=36>36 <option value=37>37 <option value=38>38 <option value=39>39
<option value=40>40 <option value=41>41 <option value=42>42 <option value=43>43 <option value=44>44 <option value=45>45 <option value=46>46 <option value=47>47 <option value=48>48 <option value=49>49 <option value=50>50 <option value=51>51 <option value=52>52 <option value=53>53 <option value=54>54 <option value=55>55 <option value=56>56 <option value=57>57 <option value=58>58 <option value=59>59
<option value=60>60 <option value=61>61 <option value=62>62 <option value=63>63 <option value=64>64 <option value=65>65 <option value=66>66 <option value=67>67 <option value=68>68 <option value=69>69 <option value=70>70 <option value=71>71 <option value=72>72 <option value=73>73 <option value=74>74 <option value=75>75 <option value=76>76 <option value=77>77 <option value=78>78 <option value=79>79
<option value=80>80 <option value=81>81 <option value=82>82 <option value=83>83 <option value=84>84 <option value=85>85 <option value=86>86 <option value=87>87 <option value=88>88 <option value=89>89 <option value=90>90 <option value=91>91 <option value=92>92 <option value=93>93 <option value=94>94 <option value=95>95 <option value=96>96 <option value=97>97 <option value=98>98 <option value=99>99
<option value=100>100 <option value=101>101 <option value=102>102 <option value=103>103 <option value=104>104 <option value=105>105 <option value=106>106 <option value=107>107 <option value=108>108 <option value=109>109 <option value=110>110 <option value=111>111 <option value=112>112 <option value=113>113 <option value=114>114 <option value=115>115 <option value=116>116 <option value=117>117 <option value=118>118 <option value=119>119
<option value=120>120 <option value=121>121 <option value=122>122 <option value=123>123 <option value=124>124 <option value=125>125 <option value=126>126 <option value=127>127 <option value=128>128 <option value=129>129 <option value=130>130 <option value=131>131 <option value=132>132 <option value=133>133 <option value=134>134 <option value=135>135 <option value=136>136 <option value=137>137 <option value=138>138 <option value=139>139
<option value=140>140 <option value=141>141 <option value=142>142 <option value=143>143 <option value=144>144 <option value=145>145 <option value=146>146 <option value=147>147 <option value=148>148 <option value=149>149 <option value=150>150 <option value=151>151 <option value=152>152 <option value=153>153 <option value=154>154 <option value=155>155 <option value=156>156 <option value=157>157 <option value=158>158 <option value=159>159
<option value=160>160 <option value=161>161 <option value=162>162 <option value=163>163 <option value=164>164 <option value=165>165 <option value=166>166 <option value=167>167 <option value=168>168 <option value=169>169 <option value=170>170 <option value=171>171 <option value=172>172 <option value=173>173 <option value=174>174 <option value=175>175 <option value=176>176 <option value=177>177 <option value=178>178 <option value=179>179
<option value=180>180 <option value=181>181 <option value=182>182 <option value=183>183 <option value=184>184 <option value=185>185 <option value=186>186 <option value=187>187 <option value=188>188 <option value=189>189 <option value=190>190 <option value=191>191 <option value=192>192 <option value=193>193 <option value=194>194 <option value=195>195 <option value=196>196 <option value=197>197 <option value=198>198 <option value=199>199
<option value=200>200
</select></p>
</fieldset>
<fieldset><legend>Inmueble</legend>
<p>Partido de inscripción <select id="partidoins" name="partidoins">
<option value="">-- <option value=1>1 <option value=2>2 <option value=3>3 <option value=4>4 <option value=5>5 <option value=6>6 <option value=7>7 <option value=8>8 <option value=9>9 <option value=10>10 <option value=11>11 <option value=12>12 <option value=13>13 <option value=14>14 <option value=15>15 <option value=16>16 <option value=17>17 <option value=18>18 <option value=19>19
<option value=20>20 <option value=21>21 <option value=22>22 <option value=23>23 <option value=24>24 <option value=25>25 <option value=26>26 <option value=27>27 <option value=28>28 <option value=29>29 <option value=30>30 <option value=31>31 <option value=32>32 <option value=33>33 <option value=34>34 <option value=35>35 <option value=36>36 <option value=37>37 <option value=38>38 <option value=39>39
<option value=40>40 <option value=41>41 <option value=42>42 <option value=43>43 <option value=44>44 <option value=45>45 <option value=46>46 <option value=47>47 <option value=48>48 <option value=49>49 <option value=50>50 <option value=51>51 <option value=52>52 <option value=53>53 <option value=54>54 <option value=55>55 <option value=56>56 <option value=57>57 <option value=58>58 <option value=59>59
<option value=60>60 <option value=61>61 <option value=62>62 <option value=63>63 <option value=64>64 <option value=65>65 <option value=66>66 <option value=67>67 <option value=68>68 <option value=69>69 <option value=70>70 <option value=71>71 <option value=72>72 <option value=73>73 <option value=74>74 <option value=75>75 <option value=76>76 <option value=77>77 <option value=78>78 <option value=79>79
<option value=80>80 <option value=81>81 <option value=82>82 <option value=83>83 <option value=84>84 <option value=85>85 <option value=86>86 <option value=87>87 <option value=88>88 <option value=89>89 <option value=90>90 <option value=91>91 <option value=92>92 <option value=93>93 <option value=94>94 <option value=95>95 <option value=96>96 <option value=97>97 <option value=98>98 <option value=99>99
<option value=100>100 <option value=101>101 <option value=102>102 <option value=103>103 <option value=104>104 <option value=105>105 <option value=106>106 <option value=107>107 <option value=108>108 <option value=109>109 <option value=110>110 <option value=111>111 <option value=112>112 <option value=113>113 <option value=114>114 <option value=115>115 <option value=116>116 <option value=117>117 <option value=118>118 <option value=119>119
<option value=120>120 <option value=121>121 <option value=122>122 <option value=123>123 <option value=124>124 <option value=125>125 <option value=126>126 <option value=127>127 <option value=128>128 <option value=129>129 <option value=130>130 <option value=131>131 <option value=132>132 <option value=133>133 <option value=134>134 <option value=135>135 <option value=136>136 <option value=137>137 <option value=138>138 <option value=139>139
<option value=140>140 <option value=141>141 <option value=142>142 <option value=143>143 <option value=144>144 <option value=145>145 <option value=146>146 <option value=147>147 <option value=148>148 <option value=149>149 <option value=150>150 <option value=151>151 <option value=152>152 <option value=153>153 <option value=154>154 <option value=155>155 <option value=156>156 <option value=157>157 <option value=158>158 <option value=159>159
<option value=160>160 <option value=161>161 <option value=162>162 <option value=163>163 <option value=164>164 <option value=165>165 <option value=166>166 <option value=167>167 <option value=168>168 <option value=169>169 <option value=170>170 <option value=171>171 <option value=172>172 <option value=173>173 <option value=174>174 <option value=175>175 <option value=176>176 <option value=177>177 <option value=178>178 <option value=179>179
<option value=180>180 <option value=181>181 <option value=182>182 <option value=183>183 <option value=184>184 <option value=185>185 <option value=186>186 <option value=187>187 <option value=188>188 <option value=189>189 <option value=190>190 <option value=191>191 <option value=192>192 <option value=193>193 <option value=194>194 <option value=195>195 <option value=196>196 <option value=197>197 <option value=198>198 <option value=199>199
<option value=200>200
</select></p>
<p>Circunscripción <input type="text" name="circunscripcion"></p>
<p>Sección <input type="text" name="seccion"></p>
<p>Chacra <input type="text" name="chacraN" size="6"> <input type="text" name="chacraL" size="3"></p>
<p>Quinta <input type="text" name="quintaN" size="6"> <input type="text" name="quintaL" size="3"></p>
<p>Fracción <input type="text" name="fraccionN" size="6"> <input type="text" name="fraccionL" size="3"></p>
<p>Manzana <input type="text" name="manzanaN" size="6"> <input type="text" name="manzanaL" size="3"></p>
<p>Parcela <input type="text" name="parcelaN" size="6"> <input type="text" name="parcelaL" size="3"></p>
<p>Subparcela <input type="text" name="subparcela"></p>
<p>Designación según <input type="radio" id="tipla1" name="tipla" value="T"> Título <input type="radio" id="tipla2" name="tipla" value="P"> Plano</p>
<p>Designación<br><textarea name="designacion" rows="3" cols="60"></textarea></p>
</fieldset>
<p><input type="submit" value="Enviar"></p>
</form>
</body></html>
