/*
 * Builds, in memory, the C# source of a TechniqueData class, a Validation class and one data class
 * per module, then writes it all to TechniqueData.cs. The generated code is built with
 * System.CodeDom. init must run first, because it creates the namespace and the TechniqueData
 * declaration that the other two methods use. addNewDataModule may then be called any number of
 * times, each time adding static members to TechniqueData and appending a new class to the
 * namespace. GenerateAll renders the compile unit held in the unit field. The three fields are the
 * only state shared between the calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CodeDom = System.CodeDom;

namespace SECMGUI
{
    /// <summary>
    /// Keeps its builder state in instance fields, so each instance builds and writes its own
    /// compile unit, independent of any other instance.
    /// </summary>
    class GenerateTechniqueData
    {
        /// <summary>
        /// The one generated namespace that every generated type is added to. It is set only by
        /// init, so calling addNewDataModule before init fails with a NullReferenceException.
        /// </summary>
        CodeDom.CodeNamespace SECMNamespace;
        /// <summary>
        /// The generated TechniqueData declaration, kept after init so addNewDataModule can append
        /// per-module members. It is already in SECMNamespace.Types at that point, and the
        /// collection holds this same object, so members added later still appear in the output.
        /// </summary>
        CodeDom.CodeTypeDeclaration classType;
        // Using codedom to build class and function files
        CodeDom.CodeCompileUnit unit = new CodeDom.CodeCompileUnit();
        

        /// <summary>
        /// Create the main namespace, imports, and TechniqueData class
        /// </summary>
        public void init(string aNamespace)
        {
            // Create Namespace
            SECMNamespace = new CodeDom.CodeNamespace(aNamespace);
            // The namespace is attached to the unit before it is filled. Because the unit keeps a
            // reference, the imports and types added afterwards are still rendered.
            unit.Namespaces.Add(SECMNamespace);

            // Create imports for technique data class
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System"));
            // The System import on the line above is what lets the generated code use String,
            // Boolean and Math.Abs unqualified. These imports are emitted as using directives
            // inside the generated namespace, in the order they are added.
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System.Collections"));
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System.Collections.Generic"));
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System.ComponentModel"));
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System.Linq"));
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System.Text"));
            SECMNamespace.Imports.Add(new CodeDom.CodeNamespaceImport("System.Windows.Forms"));

            // Create TechniqueData Class, same information for each technique
            // this is used for creating a singlton that can be access from anywhere in
            // the application
            classType = new CodeDom.CodeTypeDeclaration("TechniqueData");
            // IsClass makes the generator emit the declaration with the class keyword.
            classType.IsClass = true;
            // A type given as the string "String" is written out exactly as given. It resolves in
            // the generated file only through the System import.
            CodeDom.CodeMemberField techNameVar = new CodeDom.CodeMemberField("String", "TechniqueName");
            techNameVar.InitExpression = new CodeDom.CodePrimitiveExpression("");
            // Static plus Private puts the value on the type itself, so any code can reach it
            // through the public static accessors below without creating an instance.
            techNameVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            classType.Members.Add(techNameVar);
            // The ready, paused, stopped and restart flags are each generated as static Booleans
            // that start out false.
            CodeDom.CodeMemberField techReadyVar = new CodeDom.CodeMemberField("Boolean", "ready");
            techReadyVar.InitExpression = new CodeDom.CodePrimitiveExpression(false);
            techReadyVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            classType.Members.Add(techReadyVar);
            CodeDom.CodeMemberField techPausedVar = new CodeDom.CodeMemberField("Boolean", "paused");
            techPausedVar.InitExpression = new CodeDom.CodePrimitiveExpression(false);
            techPausedVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            classType.Members.Add(techPausedVar);
            CodeDom.CodeMemberField techStoppedVar = new CodeDom.CodeMemberField("Boolean", "stopped");
            techStoppedVar.InitExpression = new CodeDom.CodePrimitiveExpression(false);
            techStoppedVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            classType.Members.Add(techStoppedVar);
            CodeDom.CodeMemberField techRestartVar = new CodeDom.CodeMemberField("Boolean", "restart");
            techRestartVar.InitExpression = new CodeDom.CodePrimitiveExpression(false);
            techRestartVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            classType.Members.Add(techRestartVar);
            CodeDom.CodeMemberField techFreeVar = new CodeDom.CodeMemberField("Boolean", "free");
            // The free flag starts out true, unlike the other four flags.
            techFreeVar.InitExpression = new CodeDom.CodePrimitiveExpression(true);
            techFreeVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            classType.Members.Add(techFreeVar);

            // Each static field gets a static setX/getX pair. The setter assigns its parameter to
            // the field by its bare name, which resolves to the static field inside a static
            // method.
            CodeDom.CodeMemberMethod setTechName = new CodeDom.CodeMemberMethod();
            setTechName.Name = "setTechName";
            setTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setTechName.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.String), "aName"));
            // CodeVariableReferenceExpression writes its name verbatim. This string must therefore
            // match the field name declared above exactly, or the generated file will not compile.
            CodeDom.CodeAssignStatement assignsetTech = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("TechniqueName"), new CodeDom.CodeVariableReferenceExpression("aName"));
            setTechName.Statements.Add(assignsetTech);
            classType.Members.Add(setTechName);

            CodeDom.CodeMemberMethod getTechName = new CodeDom.CodeMemberMethod();
            getTechName.Name = "getTechName";
            getTechName.ReturnType = new CodeDom.CodeTypeReference("System.String");
            getTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            CodeDom.CodeMethodReturnStatement returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("TechniqueName"));
            getTechName.Statements.Add(returnTech);
            classType.Members.Add(getTechName);

            // The same local variables are reused for each pair, but each one is given a fresh
            // CodeMemberMethod before its Name is set. Renaming an object that was already added
            // would instead change the member that was already emitted.
            setTechName = new CodeDom.CodeMemberMethod();
            setTechName.Name = "setReady";
            setTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setTechName.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.Boolean), "aReady"));
            assignsetTech = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("ready"), new CodeDom.CodeVariableReferenceExpression("aReady"));
            setTechName.Statements.Add(assignsetTech);
            classType.Members.Add(setTechName);

            getTechName = new CodeDom.CodeMemberMethod();
            getTechName.Name = "getReady";
            getTechName.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            getTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("ready"));
            getTechName.Statements.Add(returnTech);
            classType.Members.Add(getTechName);

            // The same pattern as above generates setPaused and getPaused around the static paused
            // field.
            setTechName = new CodeDom.CodeMemberMethod();
            setTechName.Name = "setPaused";
            setTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setTechName.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.Boolean), "aPaused"));
            assignsetTech = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("paused"), new CodeDom.CodeVariableReferenceExpression("aPaused"));
            setTechName.Statements.Add(assignsetTech);
            classType.Members.Add(setTechName);

            getTechName = new CodeDom.CodeMemberMethod();
            getTechName.Name = "getPaused";
            getTechName.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            getTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("paused"));
            getTechName.Statements.Add(returnTech);
            classType.Members.Add(getTechName);

            // The same pattern generates setStopped and getStopped for the stopped flag.
            setTechName = new CodeDom.CodeMemberMethod();
            setTechName.Name = "setStopped";
            setTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setTechName.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.Boolean), "aStopped"));
            assignsetTech = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("stopped"), new CodeDom.CodeVariableReferenceExpression("aStopped"));
            setTechName.Statements.Add(assignsetTech);
            classType.Members.Add(setTechName);

            getTechName = new CodeDom.CodeMemberMethod();
            getTechName.Name = "getStopped";
            getTechName.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            getTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("stopped"));
            getTechName.Statements.Add(returnTech);
            classType.Members.Add(getTechName);

            // The same pattern generates setRestart and getRestart for the restart flag.
            setTechName = new CodeDom.CodeMemberMethod();
            setTechName.Name = "setRestart";
            setTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setTechName.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.Boolean), "aRestart"));
            assignsetTech = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("restart"), new CodeDom.CodeVariableReferenceExpression("aRestart"));
            setTechName.Statements.Add(assignsetTech);
            classType.Members.Add(setTechName);

            getTechName = new CodeDom.CodeMemberMethod();
            getTechName.Name = "getRestart";
            getTechName.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            getTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("restart"));
            getTechName.Statements.Add(returnTech);
            classType.Members.Add(getTechName);

            // The same pattern generates setFree and getFree, whose field starts at true.
            setTechName = new CodeDom.CodeMemberMethod();
            setTechName.Name = "setFree";
            setTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setTechName.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.Boolean), "aFree"));
            assignsetTech = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("free"), new CodeDom.CodeVariableReferenceExpression("aFree"));
            setTechName.Statements.Add(assignsetTech);
            classType.Members.Add(setTechName);

            getTechName = new CodeDom.CodeMemberMethod();
            getTechName.Name = "getFree";
            getTechName.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            getTechName.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("free"));
            getTechName.Statements.Add(returnTech);
            classType.Members.Add(getTechName);

            // Add technique data to file
            SECMNamespace.Types.Add(classType);

            // Create Validation Class
            CodeDom.CodeTypeDeclaration validateType = new CodeDom.CodeTypeDeclaration("Validation");
            // Validation holds static helpers that check user-entered strings. None of them throws
            // on bad input; each returns false instead.
            validateType.IsClass = true;

            // The generated TryParseInt returns true only when int.TryParse succeeds, and the
            // parsed value is discarded. For example, "42" gives true, while "4.2", "abc" and null
            // give false.
            CodeDom.CodeMemberMethod threeMethod = new CodeDom.CodeMemberMethod();
            threeMethod.Name = "TryParseInt";
            threeMethod.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            threeMethod.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            threeMethod.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.String), "aInt"));
            threeMethod.Statements.Add(new CodeDom.CodeVariableDeclarationStatement(typeof(int), "temp"));
            CodeDom.CodeConditionStatement conditional = new CodeDom.CodeConditionStatement();
            // The condition is supplied as raw C# text inside a reference expression, so the
            // generator writes it verbatim inside the generated if.
            conditional.Condition = new CodeDom.CodeArgumentReferenceExpression("!int.TryParse(aInt, out temp)");
            conditional.TrueStatements.Add(new CodeDom.CodeMethodReturnStatement( new CodeDom.CodePrimitiveExpression(false)));
            conditional.FalseStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(true)));
            threeMethod.Statements.Add(conditional);

            CodeDom.CodeMemberMethod fourMethod = new CodeDom.CodeMemberMethod();
            // TryParseDouble uses double.TryParse with the current culture, so the accepted
            // decimal separator follows that culture. With a dot culture, "4.2" gives true and
            // "abc" gives false.
            fourMethod.Name = "TryParseDouble";
            fourMethod.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            fourMethod.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            fourMethod.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.String), "aDouble"));
            fourMethod.Statements.Add(new CodeDom.CodeVariableDeclarationStatement(typeof(double), "temp"));
            conditional = new CodeDom.CodeConditionStatement();
            conditional.Condition = new CodeDom.CodeArgumentReferenceExpression("!double.TryParse(aDouble, out temp)");
            conditional.TrueStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(false)));
            conditional.FalseStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(true)));
            fourMethod.Statements.Add(conditional);

            CodeDom.CodeMemberMethod fiveMethod = new CodeDom.CodeMemberMethod();
            // The generated InRangeLow returns false when aValue is not a number or lies below
            // aLow, and true otherwise. For example, with aLow 5, "4.9" gives false, "5" gives
            // true and "abc" gives false.
            fiveMethod.Name = "InRangeLow";
            fiveMethod.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            fiveMethod.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            fiveMethod.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(double), "aLow"));
            fiveMethod.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(string), "aValue"));
            fiveMethod.Statements.Add(new CodeDom.CodeVariableDeclarationStatement(typeof(double), "temp"));
            conditional = new CodeDom.CodeConditionStatement();
            conditional.Condition = new CodeDom.CodeArgumentReferenceExpression("!double.TryParse(aValue, out temp)");
            conditional.TrueStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(false)));
            fiveMethod.Statements.Add(conditional);
            // This statement is reached only after TryParse has succeeded on the same string, so
            // double.Parse here does not throw.
            fiveMethod.Statements.Add(new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("temp"), new CodeDom.CodeVariableReferenceExpression("double.Parse(aValue)" )));
            CodeDom.CodeConditionStatement conditional2 = new CodeDom.CodeConditionStatement();
            // The comparison is strict, so a value equal to the bound counts as in range.
            conditional2.Condition = new CodeDom.CodeArgumentReferenceExpression("temp < aLow");
            conditional2.TrueStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(false)));
            conditional2.FalseStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(true)));
            fiveMethod.Statements.Add(conditional2);

            CodeDom.CodeMemberMethod sixMethod = new CodeDom.CodeMemberMethod();
            // The generated InRangeUpper mirrors InRangeLow against an upper bound. For example,
            // with aUpper 10, "10" gives true, "10.5" gives false and "x" gives false.
            sixMethod.Name = "InRangeUpper";
            sixMethod.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            sixMethod.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
            sixMethod.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(double), "aUpper"));
            sixMethod.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(string), "aValue"));
            sixMethod.Statements.Add(new CodeDom.CodeVariableDeclarationStatement(typeof(double), "temp"));
            conditional = new CodeDom.CodeConditionStatement();
            conditional.Condition = new CodeDom.CodeArgumentReferenceExpression("!double.TryParse(aValue, out temp)");
            conditional.TrueStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(false)));
            sixMethod.Statements.Add(conditional);
            sixMethod.Statements.Add(new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("temp"), new CodeDom.CodeVariableReferenceExpression("double.Parse(aValue)")));
            CodeDom.CodeConditionStatement conditional3 = new CodeDom.CodeConditionStatement();
            // The comparison is strict, so a value equal to aUpper passes.
            conditional3.Condition = new CodeDom.CodeArgumentReferenceExpression("temp > aUpper");
            conditional3.TrueStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(false)));
            conditional3.FalseStatements.Add(new CodeDom.CodeMethodReturnStatement(new CodeDom.CodePrimitiveExpression(true)));
            sixMethod.Statements.Add(conditional3);

            // The order of these Add calls sets the order of the methods in the generated class.
            validateType.Members.Add(threeMethod);
            validateType.Members.Add(fourMethod);
            validateType.Members.Add(fiveMethod);
            validateType.Members.Add(sixMethod);
            
            // This snippet text is inserted verbatim, with its own indentation and CRLF breaks.
            // CodeDOM does not check it, so a typo only surfaces when the generated file is
            // compiled. AbsInRangeLow and AbsInRangeUpper take the bound as a string, drop one
            // leading "±", and compare the absolute value of aValue against it, returning false if
            // either string fails to parse. For example, with bound "±2", AbsInRangeLow gives true
            // for "-3" (3 ≥ 2) and false for "1.5". With "±10", AbsInRangeUpper gives false for
            // "-12" and true for "9".
            CodeDom.CodeSnippetTypeMember snipet = new CodeDom.CodeSnippetTypeMember();
            snipet.Text = "        public static bool AbsInRangeLow(string aLow, string aValue)\r\n        {\r\n            double temp1,temp;\r\n            string low = aLow;\r\n            if (low.StartsWith(\"±\"))\r\n                low = low.Substring(1,low.Length-1);\r\n            if (!double.TryParse(low, out temp1))\r\n            {\r\n                return false;\r\n            }\r\n            if (!double.TryParse(aValue, out temp))\r\n            {\r\n                return false;\r\n            }\r\n            temp = double.Parse(aValue);\r\n            temp = Math.Abs(temp);\r\n            if (temp < temp1)\r\n            {\r\n                return false;\r\n            }\r\n            else\r\n            {\r\n                return true;\r\n            }\r\n        }\r\n        public static bool AbsInRangeUpper(string aUpper, string aValue)\r\n        {\r\n            double temp1, temp;\r\n            string upper = aUpper;\r\n            if (upper.StartsWith(\"±\"))\r\n                upper = upper.Substring(1, upper.Length - 1);\r\n            if (!double.TryParse(upper, out temp1))\r\n            {\r\n                return false;\r\n            }\r\n            if (!double.TryParse(aValue, out temp))\r\n            {\r\n                return false;\r\n            }\r\n            temp = double.Parse(aValue);\r\n            temp = Math.Abs(temp);\r\n            if (temp > temp1)\r\n            {\r\n                return false;\r\n            }\r\n            else\r\n            {\r\n                return true;\r\n            }\r\n        }";
            // Add validation class to file
            validateType.Members.Add(snipet);
            // Added after TechniqueData, so Validation follows it in the output.
            SECMNamespace.Types.Add(validateType);

        }

        /// <summary>
        /// Create data structure for this specific module
        /// </summary>
        public void addNewDataModule(string aClassName, List<string> varNames, List<string> CtrlTypeList)
        {
            // add class instance variable near end of class
            CodeDom.CodeMemberField techTestClassInstanceVar = new CodeDom.CodeMemberField(aClassName + "Default", aClassName + "Instance");
            // For aClassName "Laser" this generates a private static field LaserInstance of type
            // LaserDefault on TechniqueData. The accessors below are named setLaserDefault and
            // getLaserDefault.
            techTestClassInstanceVar.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Private;
            // The field starts as null, so getXDefault returns null until setXDefault has been
            // called in the generated program.
            techTestClassInstanceVar.InitExpression = new CodeDom.CodePrimitiveExpression(null);
            classType.Members.Add(techTestClassInstanceVar);

            CodeDom.CodeMemberMethod setDefault = new CodeDom.CodeMemberMethod();
            // The setter's name and parameter type are built from aClassName. Calling this method
            // twice with the same name would add duplicate members to TechniqueData.
            setDefault.Name = "set" + aClassName + "Default";
            setDefault.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            setDefault.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(aClassName + "Default", "aInstance"));
            CodeDom.CodeAssignStatement assign = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression(aClassName + "Instance"), new CodeDom.CodeVariableReferenceExpression("aInstance"));
            setDefault.Statements.Add(assign);
            classType.Members.Add(setDefault);

            CodeDom.CodeMemberMethod returnDefault = new CodeDom.CodeMemberMethod();
            returnDefault.Name = "get" + aClassName + "Default";
            // The return type refers to the class declared further down in this method by the same
            // aClassName + "Default" name.
            returnDefault.ReturnType = new CodeDom.CodeTypeReference( aClassName + "Default" );
            returnDefault.Attributes = CodeDom.MemberAttributes.Static | CodeDom.MemberAttributes.Public;
            CodeDom.CodeMethodReturnStatement returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression(aClassName +"Instance"));
            returnDefault.Statements.Add(returnTech);
            classType.Members.Add(returnDefault);

            // One data class per call, holding the module's values. It is appended to the
            // namespace at the end, after any classes added by earlier calls.
            CodeDom.CodeTypeDeclaration dataType = new CodeDom.CodeTypeDeclaration(aClassName + "Default");
            dataType.IsClass = true;

            // Title casing uses the current thread's culture, so the generated member names can
            // depend on the culture the tool runs under.
            System.Globalization.TextInfo myTI = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;
            String varType = "";
            // Create all the default variables needed based off of the controls that were 
            // used on the form
            for(int i = 0; i < varNames.Count; i++)
            {
                // Spaces are removed before title casing, so ToTitleCase sees one word and
                // lowercases everything after the first letter. For example, "Pulse Width (ms)"
                // becomes "PulseWidth(ms)", then "Pulsewidth(Ms)", then "Pulsewidth" after the
                // split.
                String name = varNames[i].Replace(" ", "");
                name = myTI.ToTitleCase(name);
                // Split always returns at least one element, so token[0] is the text before the
                // first '(' or the whole name when there is none. Two entries that reduce to the
                // same name yield duplicate members.
                String[] token = name.Split('(');
                if (token.Length > 0)
                {
                    name = token[0];
                }
                // CtrlTypeList runs parallel to varNames and needs at least varNames.Count
                // entries, or the indexer throws. Lowercasing lets "TextBox" and "textbox" both
                // match.
                varType = CtrlTypeList[i].ToLower();
                // Text-valued controls become a String field with a matching setter and getter.
                if(varType.Equals("textbox") || varType.Equals("combobox"))
                {
                    CodeDom.CodeMemberField techNameVar = new CodeDom.CodeMemberField("String", name);
                    dataType.Members.Add(techNameVar);
                    setDefault = new CodeDom.CodeMemberMethod();
                    setDefault.Name = "set" + name;
                    // Final keeps the generated method non-virtual. With Public alone, the C#
                    // generator emits public virtual.
                    setDefault.Attributes = CodeDom.MemberAttributes.Public | CodeDom.MemberAttributes.Final;
                    setDefault.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.String), "a" + name));
                    // The "this." prefix is written verbatim into the generated code. The field
                    // and the parameter differ only by the leading "a" of the parameter.
                    assign = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("this." + name), new CodeDom.CodeVariableReferenceExpression("a" + name));
                    setDefault.Statements.Add(assign);
                    dataType.Members.Add(setDefault);

                    returnDefault = new CodeDom.CodeMemberMethod();
                    returnDefault.Name = "get" + name;
                    returnDefault.ReturnType = new CodeDom.CodeTypeReference("System.String");
                    returnDefault.Attributes = CodeDom.MemberAttributes.Public | CodeDom.MemberAttributes.Final;
                    returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("this." + name));
                    returnDefault.Statements.Add(returnTech);
                    dataType.Members.Add(returnDefault);
                }
                else if ( varType.Equals("checkbox") )
                {
                    // Checkboxes become a Boolean field and accessors. Any control type other than
                    // textbox, combobox or checkbox produces no member at all.
                    CodeDom.CodeMemberField techNameVar = new CodeDom.CodeMemberField("Boolean", name);
                    dataType.Members.Add(techNameVar);
                    setDefault = new CodeDom.CodeMemberMethod();
                    setDefault.Name = "set" + name;
                    setDefault.Attributes = CodeDom.MemberAttributes.Public | CodeDom.MemberAttributes.Final;
                    setDefault.Parameters.Add(new CodeDom.CodeParameterDeclarationExpression(typeof(System.Boolean), "a" + name));
                    assign = new CodeDom.CodeAssignStatement(new CodeDom.CodeVariableReferenceExpression("this." + name), new CodeDom.CodeVariableReferenceExpression("a" + name));
                    setDefault.Statements.Add(assign);
                    dataType.Members.Add(setDefault);

                    returnDefault = new CodeDom.CodeMemberMethod();
                    returnDefault.Name = "get" + name;
                    returnDefault.ReturnType = new CodeDom.CodeTypeReference("System.Boolean");
                    returnDefault.Attributes = CodeDom.MemberAttributes.Public | CodeDom.MemberAttributes.Final;
                    returnTech = new CodeDom.CodeMethodReturnStatement(new CodeDom.CodeVariableReferenceExpression("this." + name));
                    returnDefault.Statements.Add(returnTech);
                    dataType.Members.Add(returnDefault);
                }
            }
            // The snippet appends the same fixed fields and accessors to every module class,
            // whatever varNames holds. The text goes out verbatim and unchecked, like the
            // Validation snippet.
            CodeDom.CodeSnippetTypeMember snipet = new CodeDom.CodeSnippetTypeMember();
            // Required instance variables for form to work:
            snipet.Text = "        private String TextBox10Text;\r\n        private Boolean TextBox10Enabled;\r\n        private String TextBox11Text;\r\n        private Boolean TextBox11Enabled;\r\n        private String ComboBox1Text;\r\n        private Boolean ComboBox1Enabled;\r\n        private Boolean RadioButton0Checked;\r\n        private Boolean RadioButton1Checked;\r\n        private Boolean RadioButton2Checked;\r\n        private Boolean RadioButton3Checked;\r\n        private Boolean RadioButton4Checked;\r\n        private Boolean CheckBox1Checked;\r\n        private int ListBox1SelectedIndex;\r\n        private int ListBox2SelectedIndex;\r\n        private int ListBox3SelectedIndex;\r\n        private int ListBox4SelectedIndex;\r\n        private int ListBox5SelectedIndex;\r\n\r\n        public void setTextBox10Text(string aTextBox10Text)\r\n        {\r\n            this.TextBox10Text = aTextBox10Text;\r\n        }\r\n\r\n        public string getTextBox10Text()\r\n        {\r\n            return this.TextBox10Text;\r\n        }\r\n\r\n        public void setTextBox10Enabled(Boolean aTextBox10Enabled)\r\n        {\r\n            this.TextBox10Enabled = aTextBox10Enabled;\r\n        }\r\n\r\n        public Boolean getTextBox10Enabled()\r\n        {\r\n            return this.TextBox10Enabled;\r\n        }\r\n\r\n        public void setTextBox11Text(string aTextBox11Text)\r\n        {\r\n            this.TextBox11Text = aTextBox11Text;\r\n        }\r\n\r\n        public string getTextBox11Text()\r\n        {\r\n            return this.TextBox11Text;\r\n        }\r\n\r\n        public void setTextBox11Enabled(Boolean aTextBox11Enabled)\r\n        {\r\n            this.TextBox11Enabled = aTextBox11Enabled;\r\n        }\r\n\r\n        public Boolean getTextBox11Enabled()\r\n        {\r\n            return this.TextBox11Enabled;\r\n        }\r\n\r\n        public void setComboBox1Text(string aComboBox1Text)\r\n        {\r\n            this.ComboBox1Text = aComboBox1Text;\r\n        }\r\n\r\n        public string getComboBox1Text()\r\n        {\r\n            return this.ComboBox1Text;\r\n        }\r\n\r\n        public void setComboBox1Enabled(Boolean aComboBox1Enabled)\r\n        {\r\n            this.ComboBox1Enabled = aComboBox1Enabled;\r\n        }\r\n\r\n        public Boolean getComboBox1Enabled()\r\n        {\r\n            return this.ComboBox1Enabled;\r\n        }\r\n\r\n        public void setRadioButton0Checked(Boolean aRadioButton0Checked)\r\n        {\r\n            this.RadioButton0Checked = aRadioButton0Checked;\r\n        }\r\n\r\n        public Boolean getRadioButton0Checked()\r\n        {\r\n            return this.RadioButton0Checked;\r\n        }\r\n\r\n        public void setRadioButton1Checked(Boolean aRadioButton1Checked)\r\n        {\r\n            this.RadioButton1Checked = aRadioButton1Checked;\r\n        }\r\n\r\n        public Boolean getRadioButton1Checked()\r\n        {\r\n            return this.RadioButton1Checked;\r\n        }\r\n        public void setRadioButton2Checked(Boolean aRadioButton2Checked)\r\n        {\r\n            this.RadioButton2Checked = aRadioButton2Checked;\r\n        }\r\n\r\n        public Boolean getRadioButton2Checked()\r\n        {\r\n            return this.RadioButton2Checked;\r\n        }\r\n\r\n        public void setRadioButton3Checked(Boolean aRadioButton3Checked)\r\n        {\r\n            this.RadioButton3Checked = aRadioButton3Checked;\r\n        }\r\n\r\n        public Boolean getRadioButton3Checked()\r\n        {\r\n            return this.RadioButton3Checked;\r\n        }\r\n\r\n        public void setRadioButton4Checked(Boolean aRadioButton4Checked)\r\n        {\r\n            this.RadioButton4Checked = aRadioButton4Checked;\r\n        }\r\n\r\n        public Boolean getRadioButton4Checked()\r\n        {\r\n            return this.RadioButton4Checked;\r\n        }\r\n\r\n        public void setCheckBox1Checked(Boolean aCheckBox1Checked)\r\n        {\r\n            this.CheckBox1Checked = aCheckBox1Checked;\r\n        }\r\n\r\n        public Boolean getCheckBox1Checked()\r\n        {\r\n            return this.CheckBox1Checked;\r\n        }\r\n\r\n        public void setListBox1SelectedIndex(int aListBox1SelectedIndex)\r\n        {\r\n            this.ListBox1SelectedIndex = aListBox1SelectedIndex;\r\n        }\r\n\r\n        public int getListBox1SelectedIndex()\r\n        {\r\n            return this.ListBox1SelectedIndex;\r\n        }\r\n\r\n        public void setListBox2SelectedIndex(int aListBox2SelectedIndex)\r\n        {\r\n            this.ListBox2SelectedIndex = aListBox2SelectedIndex;\r\n        }\r\n\r\n        public int getListBox2SelectedIndex()\r\n        {\r\n            return this.ListBox2SelectedIndex;\r\n        }\r\n\r\n        public void setListBox3SelectedIndex(int aListBox3SelectedIndex)\r\n        {\r\n            this.ListBox3SelectedIndex = aListBox3SelectedIndex;\r\n        }\r\n\r\n        public int getListBox3SelectedIndex()\r\n        {\r\n            return this.ListBox3SelectedIndex;\r\n        }\r\n\r\n        public void setListBox4SelectedIndex(int aListBox4SelectedIndex)\r\n        {\r\n            this.ListBox4SelectedIndex = aListBox4SelectedIndex;\r\n        }\r\n\r\n        public int getListBox4SelectedIndex()\r\n        {\r\n            return this.ListBox4SelectedIndex;\r\n        }\r\n\r\n        public void setListBox5SelectedIndex(int aListBox5SelectedIndex)\r\n        {\r\n            this.ListBox5SelectedIndex = aListBox5SelectedIndex;\r\n        }\r\n\r\n        public int getListBox5SelectedIndex()\r\n        {\r\n            return this.ListBox5SelectedIndex;\r\n        }";
            // Added after the loop's members, so the fixed members come last in each generated
            // class.
            dataType.Members.Add(snipet);

            // Nothing stops this method from adding a second class with the same name if
            // aClassName repeats.
            SECMNamespace.Types.Add(dataType);
        }

        /// <summary>
        /// Write class files to file
        /// </summary>
        public void GenerateAll()
        {
            // Opens TechniqueData.cs relative to the current working directory, creating or
            // overwriting it. This constructor runs outside the try, so a failure to open the file
            // propagates to the caller instead of being shown in a message box.
            System.IO.StreamWriter aFile = new System.IO.StreamWriter("TechniqueData.cs");
            try
            {
                // The provider renders the whole unit in one call. Passing null for the options
                // means default formatting.
                Microsoft.CSharp.CSharpCodeProvider oCSharpCodePrivoder = new Microsoft.CSharp.CSharpCodeProvider();
                oCSharpCodePrivoder.GenerateCodeFromCompileUnit(unit, aFile, null);
            }
            catch (Exception ex)
            {
                // Generation errors are shown to the user and not rethrown. The file may then
                // contain partial output.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing in finally flushes and releases the file on both paths. A later
                // GenerateAll call rewrites the file with everything added to the unit so far.
                aFile.Close();
            }
        }
    }
}
